/*
 * Three-step guide for the level screen. It shows a chat message confirmed by a mask click, then
 * highlights the level item at (0, 0) of levelView, then highlights the choose button of the level
 * detail view. Awake sends a first-entry statistic, and the last click sends the end statistic and
 * marks the guide finished.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleLevelGuide : AbstractGuide {

    private LevelView levelView;
    private LevelDetailView levelDetailView;

    void Awake() {
        // 1. 第一次进入该界面时, 发送统计
        UMengConstant.CheckFirstIntoLevelGuide();
    }

    public void Init(LevelView levelView) {
        this.levelView = levelView;
        InheritComponent(GetComponent<AbstractGuide>(), SkipSimple, StepEnum.level.ToString());
        step = 0;
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        guideList.Add(Step02);
        guideList.Add(Step03);
        guideList[step]();
    }
    
    public static void Create(GameObject parent, int depth, LevelView levelView) {
        GameObject obj = CreateGuide(parent, depth);
        obj.AddComponent<SimpleLevelGuide>();
        SimpleLevelGuide guide = obj.GetComponent<SimpleLevelGuide>();
        guide.Init(levelView);
    }

    void Step01() {
        if (null == assistantWidget) {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }
        float t = assistantWidget.PrintChat(i18n.GetString(672), false);
        Invoke("Step01Invoke", t);

        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke() {
        SetMaskDelegate(Step01Event);
        SetLabelTip(i18n.GetString(682));
    }

    void Step01Event(GameObject button) {
        SetMaskDelegate(null);
        SetLabelTip(null);
        NextStep();
    }

    void Step02() {
        if (null == assistantWidget) {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }
        // 隐藏小助手对话框
        assistantWidget.HideChat();
        // The chat box is hidden rather than removed, so the widget stays alive until Step03
        // removes it and nulls the field.
        levelView.GetItemLevelWidget(0, 0).ShowGuide(null, mask.depth, 3, 649, Step02Event, 
            new Vector3[] {new Vector3(40, 0, 0), new Vector3(43, 0, 0)});
    }

    void Step02Event(GameObject button) {
        levelView.GetItemLevelWidget(0, 0).HideGuide(null, mask.depth);
        levelView.GetItemLevelWidget(0, 0).DelClick(button);
        // NextStep is deferred by 0.3 seconds, so Step03 runs after the forwarded item click has
        // been handled rather than inside it.
        Invoke("Step02EventInvoke", 0.3f);
    }

    protected void Step02EventInvoke() {
        NextStep();
    }

    void Step03() {
        // Found by the ViewLevelDetail tag only on first need. If no such object exists,
        // levelDetailView stays null and the ShowGuide call below throws.
        if (null == levelDetailView) {
            GameObject viewRoot = GameObject.FindGameObjectWithTag("ViewLevelDetail");
            if (null != viewRoot) {
                levelDetailView = viewRoot.GetComponent<LevelDetailView>();
            }
        }
        if (null != assistantWidget) {
            assistantWidget.Remove();
            assistantWidget = null;
        }

        levelDetailView.btnChoose.ShowGuide(null, mask.depth, 2, 650, Step03Event);
    }

    /// <summary>
    /// Records the end statistic and the finished flag, removes the highlight, then forwards the
    /// click to the choose button's DelClick.
    /// </summary>
    void Step03Event(GameObject button) {
        UMengConstant.CheckFirstEndLevelGuide();
        GuideConstant.FinishGuideSimpleLevel();
        levelDetailView.btnChoose.HideGuide(null, mask.depth);
        levelDetailView.btnChoose.DelClick(button);
    }
}
