/*
 * One-step guide for the car equip screen. Awake sends a first-entry statistic, and Init runs
 * Step01, which prints a chat line and, once the printing time passes, arms a mask click with a
 * tip. That click records the end statistic, marks the guide finished and removes it.
 */
using UnityEngine;

public class SimpleCarEquipGuide : AbstractGuide {

    void Awake() {
        // 1. 第一次进入该界面时, 发送统计
        UMengConstant.CheckFirstIntoEquipGuide();
    }

    public void Init(CarEquipView carEquipView) {
        InheritComponent(GetComponent<AbstractGuide>(), SkipSimple, StepEnum.equip.ToString());
        step = 0;
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        guideList[step]();
    }
    
    public static void Create(GameObject parent, int depth, CarEquipView carEquipView) {
        GameObject obj = CreateGuide(parent, depth);
        obj.AddComponent<SimpleCarEquipGuide>();
        SimpleCarEquipGuide guide = obj.GetComponent<SimpleCarEquipGuide>();
        guide.Init(carEquipView);
    }

    void Step01() {
        if (null == assistantWidget) {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }
        float t = assistantWidget.PrintChat(i18n.GetString(678), false);
        // Invoke calls the method by its string name after t seconds, so this string and the one
        // given to SpeedUpChatMsg must both match Step01Invoke.
        Invoke("Step01Invoke", t);

        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke() {
        SetMaskDelegate(Step01Event);
        SetLabelTip(i18n.GetString(682));
    }

    void Step01Event(GameObject button) {
        UMengConstant.CheckFirstEndEquipGuide();
        GuideConstant.FinishGuideSimpleCarEquip();
        Remove();
    }

}
