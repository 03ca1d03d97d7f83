/*
 * Shows the hero's name and head icon. Awake sets localized labels. Start fills the input from
 * GameSettings.HeroName and turns on the first icon toggle whose child sprite name equals
 * GameSettings.HeroHead.
 */
using UnityEngine;

public class PersonalInfoView : AbstractView
{
    public TitleBarNormalWidget titleBar;
    public UILabel labelName;
    public UIInput inputName;
    public UILabel labelIconHead;
    public GameObject panIconHeadList;

    public UIEventListener.VoidDelegate delBack;

    private void Awake()
    {
        titleBar.SetTitle(i18n.GetString(434));
        labelName.text = i18n.GetString(435);
        labelIconHead.text = i18n.GetString(436);
    }

    private void Start()
    {
        this.titleBar.SetDelBack(delBack);
        this.inputName.value = GameSettings.HeroName;
        UIToggle[] iconList = this.panIconHeadList.GetComponentsInChildren<UIToggle>();
        // At most one toggle is turned on here; if no sprite name matches, none is.
        foreach (UIToggle icon in iconList)
        {             
            if (GameSettings.HeroHead.Equals(icon.GetComponentInChildren<UISprite>().spriteName))
            {
                icon.value = true;
                break;
            }
        }
    }

    public string GetInputName()
    {
        return this.inputName.value;
    }

    public void SetInputName(string name)
    {
        this.inputName.value = name;
    }
    
}
