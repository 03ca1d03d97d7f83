/*
 * Four-step guide for the main screen. It highlights the assistant button, then panLevelNext and
 * the upgrade button inside the assistant upgrade view, then the title bar's back button, then
 * shows a closing chat message confirmed by a mask click. Each highlight's click is forwarded to
 * the real button through DelClick before NextStep. The closing click records two end statistics,
 * marks the guide finished, re-enables primaryView, refreshes its task count and removes the
 * guide.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleMainGuide : AbstractGuide {

    private PrimaryView primaryView;
    private AssistantUpgradeView assistantUpgradeView;

    void Awake() {
        // 1. 第一次进入该界面时, 发送统计
        UMengConstant.CheckFirstIntoMainGuide();
    }

    public void Init(PrimaryView primaryView) {
        this.primaryView = primaryView;
        InheritComponent(GetComponent<AbstractGuide>(), SkipSimple, StepEnum.main.ToString());
        step = 0;
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        guideList.Add(Step02);
        guideList.Add(Step03);
        guideList.Add(Step04);
        guideList[step]();
    }
    
    public static void Create(GameObject parent, int depth, PrimaryView primaryView) {
        GameObject obj = CreateGuide(parent, depth);
        obj.AddComponent<SimpleMainGuide>();
        SimpleMainGuide guide = obj.GetComponent<SimpleMainGuide>();
        guide.Init(primaryView);
    }

    void Step01() {
        if (null == assistantWidget) {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }
        float t = assistantWidget.PrintChat(i18n.GetString(679), false);
        Invoke("Step01Invoke", t);

        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke() {
        primaryView.btnAssistant.ShowGuide(null, mask.depth, 3, 692, Step01Event,
            new Vector3[] {new Vector3(-60, 0, 0), new Vector3(-60, 0, 0)});
    }

    void Step01Event(GameObject button) {
        primaryView.btnAssistant.HideGuide(null, mask.depth);
        primaryView.btnAssistant.DelClick(button);
        NextStep();
    }

    /// <summary>
    /// This step needs the widget at POS_MIDDLE_BOTTOM, so any existing left-bottom widget is
    /// removed and the field is reassigned right away.
    /// </summary>
    void Step02() {
        if (null != assistantWidget) {
            assistantWidget.Remove();
        }
        assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_MIDDLE_BOTTOM, string.Empty, true);
        float t = assistantWidget.PrintChat(i18n.GetString(680), true);
        Invoke("Step02Invoke", t);

        SpeedUpChatMsg("Step02Invoke");
    }

    protected void Step02Invoke() {
        // Read only now, after Step01's forwarded click, so ObjAssistantUpgrade must carry an
        // AssistantUpgradeView once this chat has finished printing.
        assistantUpgradeView = primaryView.ObjAssistantUpgrade.GetComponent<AssistantUpgradeView>();
        assistantUpgradeView.panLevelNext.GetComponent<AbstractWidget>().ShowGuide(null, mask.depth);
        assistantUpgradeView.btnUpgrade.ShowGuide(null, mask.depth, 1, 690, Step02Event,
            new Vector3[] {new Vector3(-50, 0, 0), new Vector3(-44, 0, 0)});
    }

    /// <summary>
    /// Hides both highlights raised in Step02Invoke. Only the upgrade button's click advances the
    /// guide, because panLevelNext was highlighted without a handler.
    /// </summary>
    void Step02Event(GameObject button) {
        assistantUpgradeView.panLevelNext.GetComponent<AbstractWidget>().HideGuide(null, mask.depth);
        assistantUpgradeView.btnUpgrade.HideGuide(null, mask.depth);
        assistantUpgradeView.btnUpgrade.DelClick(button);
        NextStep();
    }

    /// <summary>
    /// Has no chat of its own and highlights the back button directly, so the middle-bottom widget
    /// from Step02 stays until Step04 replaces it.
    /// </summary>
    void Step03() {
        primaryView.titleBar.btnBack.ShowGuide(null, mask.depth, 4, 693, Step03Event,
            new Vector3[] {new Vector3(13, -2, 0), new Vector3(13, 7, 0)});
    }

    void Step03Event(GameObject button) {
        primaryView.titleBar.btnBack.HideGuide(null, mask.depth);
        primaryView.titleBar.btnBack.DelClick(button);
        NextStep();
    }

    void Step04() {
        // Nulling after Remove makes the next check always create a fresh widget, which moves the
        // chat back to POS_LEFT_BOTTOM.
        if (null != assistantWidget) {
            assistantWidget.Remove();
			assistantWidget = null;
        }
        if (null == assistantWidget) {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }
        float t = assistantWidget.PrintChat(i18n.GetString(681), false);
        Invoke("Step04Invoke", t);

        SpeedUpChatMsg("Step04Invoke");
    }

    protected void Step04Invoke() {
        SetMaskDelegate(Step04Event);
        SetLabelTip(i18n.GetString(682));
    }

    void Step04Event(GameObject button) {
        UMengConstant.CheckFirstEndMainGuide();
        UMengConstant.CheckFirstEndGuide();

        NextStep();
        GuideConstant.FinishGuideSimpleMain();
        primaryView.EnableView();
        primaryView.UpdateTaskCount();
        Remove();
    }

}
