/*
 * Settings screen controller. Create instantiates the prefab, copies the root panel's transform
 * onto it and calls Init, which builds an ItemSettingWidget in panMain. Create then pushes the
 * screen onto the parent controller. Back is also wired to the title bar in Awake. It calls the
 * widget's Callback, removes the screen, then runs the close callback.
 */
using UnityEngine;

/**
 * 设置界面：音乐、音效、操作方式、视角等（ItemSettingWidget），关闭时回调
 */
public class SettingController : AbstractController
{
    // 比赛中打开的（比赛中不能重玩新手引导）
    public bool isRacing = true;

    private SettingView settingView;

    private ItemSettingWidget itemSettingWidget;

    private UIEventListener.VoidDelegate delClose;

    private void Awake()
    {
        settingView = GetComponent<SettingView>();
        settingView.delBack = this.Back;
    }

    private void Start()
    {
        // isRacing defaults to true, so the guide button stays hidden unless a caller sets the
        // flag to false before Start runs.
        if (isRacing)
        {
            itemSettingWidget.btnGuide.gameObject.SetActive(false);
        }
    }

    private void Init(UIEventListener.VoidDelegate delClose)
    {
        this.delClose = delClose;
        // Create calls Init right after instantiation, before Start, so itemSettingWidget is
        // already set when Start reads it.
        itemSettingWidget = ItemSettingWidget.Create(settingView.panMain, null);
    }

    public override void Back(GameObject button)
    {
        itemSettingWidget.Callback();
        Remove();
        if (null != delClose)
        {
            delClose(button);
        }
    }

    public static SettingController Create(AbstractController parentController, UIEventListener.VoidDelegate delClose)
    {
        GameObject prefabObj = (GameObject)GameObject.Instantiate(Resources.Load(Constant.RES_VIEW_SETTING));
        prefabObj.tag = Constant.TAG_VIEW_SETTING;
        GameObject panel = GameObject.FindGameObjectWithTag(Constant.TAG_PANEL_ROOT);
        if (null != panel)
        {
            prefabObj.transform.parent = panel.transform.parent;
            prefabObj.transform.localPosition = panel.transform.localPosition;
            prefabObj.transform.localScale = panel.transform.localScale;
            prefabObj.transform.localEulerAngles = panel.transform.localEulerAngles;
        }

        SettingController controller = prefabObj.GetComponent<SettingController>();
        controller.Init(delClose);
        parentController.PushView(controller);
        return controller;
    }
}
