/*
 * Name and head-icon screen. Create sets the after-back callback and pushes the controller.
 * OnNameSubmit cleans and stores the typed name, and Back fires the callback before removing the
 * screen.
 */
using UnityEngine;

public class PersonalInfoController : AbstractController
{
    private PersonalInfoView personalInfoView;

    public UIEventListener.VoidDelegate delAfterBack;

    private void Awake()
    {
        personalInfoView = GetComponent<PersonalInfoView>();
        personalInfoView.delBack = this.Back;
    }

    private void Start()
    {
        
    }

    public override void Back(GameObject button)
    {
        // The callback receives null in place of a button.
        if (null != delAfterBack)
        {
            delAfterBack(null);
        }

        this.Remove();
    }

    public void SetDelAfterBack(UIEventListener.VoidDelegate del)
    {
        delAfterBack = del;
    }

    /// <summary>
    /// Strips NGUI markup symbols, then caps the name at 8 characters. For example, "ABCDEFGHIJ"
    /// becomes "ABCDEFGH" and is written back to the input. An empty result restores the stored
    /// name instead of saving.
    /// </summary>
    public void OnNameSubmit()
    {
        string strName = NGUIText.StripSymbols(personalInfoView.GetInputName());
        if (!string.IsNullOrEmpty(strName))
        {
            if (strName.Length > 8)
            {
                strName = strName.Substring(0, 8);
                personalInfoView.SetInputName(strName);
            }
            GameSettings.HeroName = strName;
        }
        else
        {
            personalInfoView.SetInputName(GameSettings.HeroName);
        }
    }

    public static AbstractController Create(AbstractController parent, UIEventListener.VoidDelegate del)
    {
        GameObject prefabObj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewPersonalInfo"));
        // The callback is set before PushView, so it exists as soon as the screen is live.
        prefabObj.GetComponent<PersonalInfoController>().SetDelAfterBack(del);
        AbstractController controller = prefabObj.GetComponent<PersonalInfoController>();
        parent.PushView(controller);

        return controller;
    }
}
