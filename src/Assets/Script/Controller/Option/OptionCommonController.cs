/*
 * Builds a tabbed panel of ranking and rule pages. Create instantiates the prefab under the panel
 * root's parent. Init builds one tab widget per ItemOptionTab and binds it to a show method chosen
 * by the tab's OptionTabIndex. Selecting a tab creates that tab's content widget the first time it
 * is shown. tabContentWidgetList runs parallel to tabWidgetList, with one slot per tab that starts
 * null and is filled on first display. Back slides the panel out at normal game speed, then
 * BackInvoke restores the level and store views, may bring the car view back, and removes the
 * controller.
 */
using UnityEngine;
using System.Collections.Generic;

public class OptionCommonController : AbstractController
{
    private CommonController commonController;
    private OptionCommonView optionCommonView;

    /// <summary>
    /// These are parallel lists indexed by tab position; Init replaces both, so any earlier
    /// contents are discarded.
    /// </summary>
    public List<ItemOptionTabCommonWidget> tabWidgetList;
    public List<AbstractWidget> tabContentWidgetList;
    
    // 设置
    private ItemSettingWidget itemSettingWidget;
    // 个人信息
    private ItemProfileWidget itemProfileWidget;
    // 帮助
    private ItemHelpWidget itemHelpWidget;
    // 关于
    private ItemAboutWidget itemAboutWidget;

    /// <summary>
    /// Values are compared with ItemOptionTab.OptionTabIndex and start at 1; a tab whose index
    /// falls outside 1–4 gets no change delegate.
    /// </summary>
    public enum OptionEnum
    {
        RANK_TIME = 1,
        RANK_IMPACT = 2,
        RANK_DRIFT = 3,
        RANK_RULE = 4
    }

    private void Awake()
    {
        optionCommonView = GetComponent<OptionCommonView>();
        optionCommonView.delBack = this.Back;
    }

    private void Start()
    {
        if (null != commonController)
        {
            // 退出所有4s店界面
            commonController.HideCarView();
        }
    }

    /// <summary>
    /// Hides every page, then shows the cached page in slot idx or, on first use, creates a rank
    /// page for idx and caches it there. idx must be a valid slot, and Init creates exactly one
    /// slot per tab.
    /// </summary>
    private void ShowRankTime(int idx)
    {
        HideAll();
        if (null != tabContentWidgetList[idx])
        {
            tabContentWidgetList[idx].Show();
        }
        else
        {
            tabContentWidgetList[idx] = ItemRankWidget.Create(commonController, this, this.gameObject, idx);
        }
    }

    private void ShowRankImpact(int idx)
    {
        HideAll();
        if (null != tabContentWidgetList[idx])
        {
            tabContentWidgetList[idx].Show();
        }
        else
        {
            tabContentWidgetList[idx] = ItemRankWidget.Create(commonController, this, this.gameObject, idx);
        }
    }

    private void ShowRankDrift(int idx)
    {
        HideAll();
        if (null != tabContentWidgetList[idx])
        {
            tabContentWidgetList[idx].Show();
        }
        else
        {
            tabContentWidgetList[idx] = ItemRankWidget.Create(commonController, this, this.gameObject, idx);
        }
    }

    /// <summary>
    /// This uses the same caching as the rank tabs, but the page is an ItemBattleRuleWidget built
    /// from the parent object alone.
    /// </summary>
    private void ShowRankRule(int idx)
    {
        HideAll();
        if (null != tabContentWidgetList[idx])
        {
            tabContentWidgetList[idx].Show();
        }
        else
        {
            tabContentWidgetList[idx] = ItemBattleRuleWidget.Create(this.gameObject);
        }
    }

    /// <summary>
    /// Null slots belong to tabs that were never opened and are skipped.
    /// </summary>
    private void HideAll()
    {
        foreach (AbstractWidget widget in tabContentWidgetList)
        {
            if (null != widget)
            {
                widget.Hide();
            }
        }
    }
    
    /// <summary>
    /// Must run after Awake has set optionCommonView, and index must lie in 0..tabList.Count-1 or
    /// tabWidgetList[index] throws. Example: for OptionTabIndex values [1, 4] and index 1, two tabs
    /// are built, with slot 0 bound to ShowRankTime and slot 1 to ShowRankRule, and slot 1 is
    /// selected.
    /// </summary>
    public void Init(CommonController commonController, List<ItemOptionTab> tabList, int index)
    {
        this.commonController = commonController;
        // BackInvoke undoes these two calls with ShowLevelView and EnableStoreView on exit.
        this.HideLevelView();
        this.DisableStoreView();
        
        tabWidgetList = new List<ItemOptionTabCommonWidget>();
        tabContentWidgetList = new List<AbstractWidget>();
        for (int i = 0; i < tabList.Count; i++)
        {
            ItemOptionTabCommonWidget tabWidget = ItemOptionTabCommonWidget.Create(optionCommonView.panTab, tabList, i);
            switch (tabList[i].OptionTabIndex)
            {
                case (int)OptionEnum.RANK_TIME:
                    tabWidget.SetDelChange(ShowRankTime);
                    break;
                case (int)OptionEnum.RANK_IMPACT:
                    tabWidget.SetDelChange(ShowRankImpact);
                    break;
                case (int)OptionEnum.RANK_DRIFT:
                    tabWidget.SetDelChange(ShowRankDrift);
                    break;
                case (int)OptionEnum.RANK_RULE:
                    tabWidget.SetDelChange(ShowRankRule);
                    break;
            }
            tabWidgetList.Add(tabWidget);
            // The null placeholder keeps each content slot aligned with the tab at the same
            // position until its page is created.
            tabContentWidgetList.Add(null);
        }
        // Every tab has its delegate bound before this initial selection.
        tabWidgetList[index].Selected();
    }

    /// <summary>
    /// Invoke runs on scaled time, so with Time.timeScale at 0 a delayed call would never fire.
    /// When time is slowed or stopped the panel closes at once without sliding; otherwise the
    /// slide-out gets 0.1 s before removal.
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
        // 4s店需要显示
        if (null != commonController && IsNeedSwitchCarView()
            && null == GameObject.FindGameObjectWithTag("ViewStore"))
        {
            // The car view returns only when a CommonController was given, IsNeedSwitchCarView
            // allows it and no object tagged ViewStore is present.
            commonController.ShowCarView();
        }
        
        // Removal comes last, after the surrounding views are restored.
        this.Remove();
    }

    /// <summary>
    /// Instantiate runs the prefab's Awake, so the view and its back delegate are wired before
    /// Init. Start runs later, once commonController is set, so its HideCarView call can reach it.
    /// </summary>
    public static OptionCommonController Create(CommonController commonController, AbstractController controller,
        List<ItemOptionTab> tabList, int index)
    {
        GameObject prefabObj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewOptionCommon"));
        GameObject panel = GameObject.FindGameObjectWithTag("PanelRoot");
        prefabObj.transform.parent = panel.transform.parent;
        SwitchWidget sw = prefabObj.GetComponent<SwitchWidget>();
        // Without a SwitchWidget, or when time is slowed, the panel sits directly at the panel
        // root's position, and in the slowed case the SwitchWidget is disabled. Otherwise it
        // starts at posOut.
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
        // Init completes before PushView, so the controller is fully set up when it enters the
        // stack.
        prefabObj.GetComponent<OptionCommonController>().Init(commonController, tabList, index);

        // push
        controller.PushView(prefabObj.GetComponent<OptionCommonController>());
        return prefabObj.GetComponent<OptionCommonController>();
    }

    /// <summary>
    /// Does nothing when no SwitchWidget is attached.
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
