/*
 * Sets static t3_hedef or t3_engel on trigger contact; main_9 treats t3_hedef as a win and
 * t3_engel as a loss.
 */
using UnityEngine;

public class top_3 : MonoBehaviour
{
    public static bool t3_hedef;
    public static bool t3_engel;
    public void OnTriggerEnter2D(Collider2D nesne)
    {
        if (nesne.gameObject.tag == "hedef")
        {
            t3_hedef = true;
        }
        if (nesne.gameObject.tag == "engel")
        {
            t3_engel = true;
        }
    }
}
