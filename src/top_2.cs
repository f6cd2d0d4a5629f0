/*
 * Sets static t2_hedef or t2_engel on trigger contact with a hedef or engel tag; main_9 polls and
 * clears them.
 */
using UnityEngine;

public class top_2 : MonoBehaviour
{
    public static bool t2_hedef;
    public static bool t2_engel;
    public void OnTriggerEnter2D(Collider2D nesne)
    {
        if (nesne.gameObject.tag == "hedef")
        {
            t2_hedef = true;
        }
        if (nesne.gameObject.tag == "engel")
        {
            t2_engel = true;
        }
    }
}
