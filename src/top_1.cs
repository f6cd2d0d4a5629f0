/*
 * Sets static t1_hedef or t1_engel on trigger contact with a hedef or engel tag; main_9 polls and
 * clears them.
 */
using UnityEngine;

public class top_1 : MonoBehaviour
{
    public static bool t1_hedef;
    public static bool t1_engel;
    public void OnTriggerEnter2D(Collider2D nesne)
    {
        if (nesne.gameObject.tag == "hedef")
        {
            t1_hedef = true;
        }
        if (nesne.gameObject.tag == "engel")
        {
            t1_engel = true;
        }
    }
}
