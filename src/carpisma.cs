/*
 * Sets the static hedef or engel flag when this object's 2D trigger touches a collider with that
 * tag.
 */
using UnityEngine;

public class carpisma : MonoBehaviour
{
    public static bool hedef;
    public static bool engel;
    public void OnTriggerEnter2D(Collider2D nesne)
    {
        if (nesne.gameObject.tag == "hedef")
        {
            hedef = true;
        }
        if (nesne.gameObject.tag == "engel")
        {
            engel = true;
        }

    }
}
