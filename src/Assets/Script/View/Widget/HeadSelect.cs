/*
 * Saves the icon's sprite name as GameSettings.HeroHead when its toggle turns on; turning it off
 * changes nothing.
 */
using UnityEngine;

public class HeadSelect : MonoBehaviour
{
    public GameObject itemIcon;

    public HeadSelect()
    {
    }
    public void OnChange()
    {
        if (itemIcon.GetComponent<UIToggle>().value)
        {
            string strHead = itemIcon.GetComponentInChildren<UISprite>().spriteName;
            GameSettings.HeroHead = strHead;
        }
    }
}
