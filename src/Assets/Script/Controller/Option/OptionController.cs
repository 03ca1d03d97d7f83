/*
 * Runs the five-tab options screen. Create instantiates the prefab, and Init binds each OptionEnum
 * tab on the OptionView to a handler and selects the starting tab. Each handler hides the open
 * pages, then shows its own page or creates it on first use; the feedback tab opens a platform
 * feedback screen instead. settingListener is static and cleared by every Init, so
 * SetSettingListener must be called after Create, and the listener reaches the settings page only
 * when that page is first built. Back slides the view out, then BackInvoke calls back into opened
 * pages, restores views and removes the controller.
 */
using UnityEngine;
using System.Collections.Generic;

public class OptionController : AbstractController
{
    /// <summary>
    /// Text ids for the tab labels, ordered by OptionEnum value. OptionView labels tab i from entry
    /// i, so this array must be at least as long as its tab array.
    /// </summary>
    public static int[] TAB_TITLE_ARRAY = new int[] {
        419, // 设置
        434, // 个人信息
        437, // 帮助
        402, // 关于
        464 // 建议
    };

    public enum OptionEnum
    {
        SETTING = 0,
        PROFILE = 1,
        HELP = 2,
        ABOUT = 3,
        FEEDBACK = 4,
        /// <summary>
        /// DEFAULT is an alias of SETTING, value 0.
        /// </summary>
        DEFAULT = SETTING
    }

    private CommonController commonController;
    /// <summary>
    /// Set in Start from whether an object tagged ViewPause exists.
    /// </summary>
    private bool isRacing;
    private OptionView optionView;
    
    // 设置
    private ItemSettingWidget itemSettingWidget;
    private static ItemSettingWidget.SettingChangedListener settingListener = null;
    // 个人信息
    private ItemProfileWidget itemProfileWidget;
    // 帮助
    private ItemHelpWidget itemHelpWidget;
    // 关于
    private ItemAboutWidget itemAboutWidget;

    private void Awake()
    {
        optionView = GetComponent<OptionView>();
        optionView.delBack = this.Back;
    }

    private void Start()
    {
        if (GameObject.FindGameObjectWithTag("ViewPause"))
        {
            this.isRacing = true;
        }
        else
        {
            this.isRacing = false;
        }
        if (null != commonController)
        {
            // 退出所有4s店界面
            commonController.HideCarView();
        }
    }

    public static void SetSettingListener(ItemSettingWidget.SettingChangedListener listener)
    {
        settingListener = listener;
    }

    /// <summary>
    /// Every show method follows one pattern: hide all pages, then show the cached widget or create
    /// it on first use and keep it in its field.
    /// </summary>
    private void ShowSetting(GameObject button)
    {
        HideAll();
        if (null != itemSettingWidget)
        {
            itemSettingWidget.Show();
        }
        else
        {
            // settingListener is read only here, at first creation, so later changes don't reach
            // an existing page.
            itemSettingWidget = ItemSettingWidget.Create(this.gameObject, settingListener);
        }
    }

    private void ShowProfile(GameObject button)
    {
        HideAll();
        if (null != itemProfileWidget)
        {
            itemProfileWidget.Show();
        }
        else
        {
            itemProfileWidget = ItemProfileWidget.Create(this.gameObject);
        }
    }

    private void ShowHelp(GameObject button)
    {
        HideAll();
        if (null != itemHelpWidget)
        {
            itemHelpWidget.Show();
        }
        else
        {
            itemHelpWidget = ItemHelpWidget.Create(this.gameObject);
        }
    }

    private void ShowAbout(GameObject button)
    {
        HideAll();
        if (null != itemAboutWidget)
        {
            itemAboutWidget.Show();
        }
        else
        {
            itemAboutWidget = ItemAboutWidget.Create(this.gameObject);
        }
    }
    
    /// <summary>
    /// While racing, the feedback screen opens at once; otherwise it opens after 0.5 s through
    /// Invoke, which is timed in scaled time.
    /// </summary>
    private void ShowFeedback(GameObject button)
    {
        UMengConstant.CheckFirstFeedbackView();
        
        this.HideAll();
        if (this.isRacing)
        {
            this.ShowFeedbackInvoke();
        }
        else
        {
            Invoke("ShowFeedbackInvoke", 0.5f);
        }
    }

    protected void ShowFeedbackInvoke()
    {
        PlatformUtil.ShowFeedBack();
    }

    /// <summary>
    /// Pages never opened are null and skipped; feedback has no page to hide.
    /// </summary>
    private void HideAll()
    {
        if (null != itemSettingWidget)
        {
            itemSettingWidget.Hide();
        }
        if (null != itemProfileWidget)
        {
            itemProfileWidget.Hide();
        }
        if (null != itemHelpWidget)
        {
            itemHelpWidget.Hide();
        }
        if (null != itemAboutWidget)
        {
            itemAboutWidget.Hide();
        }
    }

    /// <summary>
    /// Relies on Awake having set optionView; index is an OptionEnum value that picks the initially
    /// selected tab.
    /// </summary>
    public void Init(int index, CommonController commonController)
    {
        this.HideLevelView();
        this.DisableStoreView();

        this.commonController = commonController;

        // 每次进入时关闭menuo要清空Listener
        OptionController.settingListener = null;
        
        optionView.SetDelegate((int)OptionEnum.SETTING, ShowSetting);
        optionView.SetDelegate((int)OptionEnum.PROFILE, ShowProfile);
        optionView.SetDelegate((int)OptionEnum.HELP, ShowHelp);
        optionView.SetDelegate((int)OptionEnum.ABOUT, ShowAbout);
        optionView.SetDelegate((int)OptionEnum.FEEDBACK, ShowFeedback);
        
        // All five delegates are bound before this selection.
        optionView.SetSelected(index);
    }

    /// <summary>
    /// With time slowed or stopped, a scaled-time Invoke could stall, so the view closes
    /// immediately; at normal speed it slides out for 0.1 s first.
    /// </summary>
    public override void Back(GameObject button)
    {
        if (Time.timeScale < 1f)
        {
            BackInvoke();
        }
        else
        {
            MoveOut();
            Invoke("BackInvoke", 0.1f);
        }
    }

    protected void BackInvoke()
    {
        this.ShowLevelView();
        this.EnableStoreView();
        // 退出时处里wifi/移动网络，保存设置
        if (null != itemSettingWidget)
        {
            // Only pages that were opened receive their callback.
            itemSettingWidget.Callback();
        }
        if (null != itemProfileWidget)
        {
            itemProfileWidget.Callback();            
        }
        // 4s店根据需要显示
        if (null != commonController && IsNeedSwitchCarView()
            && null == GameObject.FindGameObjectWithTag("ViewStore"))
        {
            // Requires a CommonController, a true IsNeedSwitchCarView and no object tagged
            // ViewStore.
            commonController.ShowCarView();
        }
        
        this.Remove();
    }

    /// <summary>
    /// Placement works as in OptionCommonController.Create. Without a SwitchWidget, or with time
    /// slowed, the view sits at the panel root's position; otherwise it starts at posOut. Init runs
    /// before the controller is pushed.
    /// </summary>
    public static OptionController Create(AbstractController controller, int index, CommonController commonController)
    {
        GameObject prefabObj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewOption"));
        GameObject panel = GameObject.FindGameObjectWithTag("PanelRoot");
        prefabObj.transform.parent = panel.transform.parent;
        SwitchWidget sw = prefabObj.GetComponent<SwitchWidget>();
        if (null == sw)
        {
            prefabObj.transform.localPosition = panel.transform.localPosition;
        }
        else if (Time.timeScale < 1f)
        {
            prefabObj.transform.localPosition = panel.transform.localPosition;
            sw.enabled = false;
        }
        else
        {
            prefabObj.transform.localPosition = sw.posOut;
        }
        prefabObj.transform.localScale = panel.transform.localScale;
        prefabObj.transform.localEulerAngles = panel.transform.localEulerAngles;

        prefabObj.GetComponent<OptionController>().Init(index, commonController);
        // push
        controller.PushView(prefabObj.GetComponent<OptionController>());
        return prefabObj.GetComponent<OptionController>();
    }
    
    /// <summary>
    /// Does nothing when the prefab has no SwitchWidget.
    /// </summary>
    public void MoveOut()
    {
        SwitchWidget sw = GetComponent<SwitchWidget>();
        if (null != sw)
        {
            sw.Out();
        }
    }

}
