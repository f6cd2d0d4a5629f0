/*
 * Sets static t10_hedef or t10_engel when this object's 2D trigger meets a collider tagged hedef
 * or engel.
 */
using UnityEngine;

public class top_10 : MonoBehaviour
{
    public static bool t10_hedef;
    public static bool t10_engel;
    public void OnTriggerEnter2D(Collider2D nesne)
    {
        if (nesne.gameObject.tag == "hedef")
        {
            t10_hedef = true;
        }
        if (nesne.gameObject.tag == "engel")
        {
            t10_engel = true;
        }
    }
}
