/*
 * Four-step guide for the car screen, run in order through guideList. It shows two chat messages,
 * each confirmed by a mask click, then highlights carView's upgrade button, shows one more
 * message, and finally highlights the itemAccele upgrade button inside the upgrade view. Each chat
 * step prints its text, waits the printing time through Invoke, then arms input, and each event
 * handler clears what it armed before moving on.
 */
using UnityEngine;

public class SimpleCarGuide : AbstractGuide {

    private CarView carView;
    private CarUpgradeView carUpgradeView;

    /// <summary>
    /// Text ids shown one after another in step 1, with stepOf01 as the index.
    /// </summary>
    private static int[] CHAT_MSG_ARRAY_STEP01 = {674, 675};
    private int stepOf01;
    private int stepOf04Accele;

    void Awake() {
        // 1. 第一次进入该界面时, 发送统计
        UMengConstant.CheckFirstIntoCarGuide();
    }

    public void Init(CarView carView) {
        this.carView = carView;
        InheritComponent(GetComponent<AbstractGuide>(), SkipSimple, StepEnum.car.ToString());
        step = 0;
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        guideList.Add(Step02);
        guideList.Add(Step03);
        guideList.Add(Step04);
        guideList[step]();
    }
    
    public static void Create(GameObject parent, int depth, CarView carView) {
        GameObject obj = CreateGuide(parent, depth);
        obj.AddComponent<SimpleCarGuide>();
        SimpleCarGuide guide = obj.GetComponent<SimpleCarGuide>();
        guide.Init(carView);
    }

    void Step01() {
        if (null == assistantWidget) {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }
        // The chat id depends on stepOf01, so re-entering Step01 shows the next message and reuses
        // the existing assistant widget.
        float t = assistantWidget.PrintChat(i18n.GetString(CHAT_MSG_ARRAY_STEP01[stepOf01]), true);
        Invoke("Step01Invoke", t);

        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke() {
        SetMaskDelegate(Step01Event);
        SetLabelTip(i18n.GetString(682));
    }

    /// <summary>
    /// With two ids, the first click sets stepOf01 to 1 and shows the second message. The second
    /// click sets it to 2, which reaches the array length, so the guide moves to step 2. The mask
    /// delegate and tip are cleared so that Step01Invoke re-arms them only after the next print.
    /// </summary>
    void Step01Event(GameObject button) {
        stepOf01++;

        SetMaskDelegate(null);
        SetLabelTip(null);
        if (stepOf01 >= CHAT_MSG_ARRAY_STEP01.Length) {
            NextStep();
        } else {
            Step01();
        }
    }

    void Step02() {
        if (null == assistantWidget) {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }
        float t = assistantWidget.PrintChat(i18n.GetString(676), false);
        Invoke("Step02Invoke", t);

        SpeedUpChatMsg("Step02Invoke");
    }

    protected void Step02Invoke() {
        carView.btnUpgrade.ShowGuide(null, mask.depth, 2, 690, Step02Event);
    }

    /// <summary>
    /// Re-enables carView, removes the highlight and forwards the click to the upgrade button's own
    /// DelClick before moving on.
    /// </summary>
    void Step02Event(GameObject button) {
        carView.EnableView();
        carView.btnUpgrade.HideGuide(null, mask.depth);
        carView.btnUpgrade.DelClick(button);
        NextStep();
    }

    void Step03() {
        if (null == assistantWidget) {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }
        float t = assistantWidget.PrintChat(i18n.GetString(677), false);
        Invoke("Step03Invoke", t);

        SpeedUpChatMsg("Step03Invoke");
    }

    protected void Step03Invoke() {
        SetMaskDelegate(Step03Event);
        SetLabelTip(i18n.GetString(682));
    }

    void Step03Event(GameObject button) {
        SetMaskDelegate(null);
        SetLabelTip(null);
        NextStep();
    }

    void Step04() {
        // Looked up here rather than in Init, so carView.ObjCarUpgrade must carry a CarUpgradeView
        // when this step starts.
        carUpgradeView = carView.ObjCarUpgrade.GetComponent<CarUpgradeView>();
        if (null == assistantWidget) {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }
        // 隐藏小助手对话框
        assistantWidget.HideChat();

        stepOf04Accele = 0;
        // 对指定item进行GUIDE
        carUpgradeView.itemAccele.btnUpgrade.ShowGuide(null, mask.depth, 3, 691, Step04Event01,
            new Vector3[] {new Vector3(-60, 0, 0), new Vector3(-64, 0, 0)});
    }

    /// <summary>
    /// stepOf04Accele is reset to 0 in Step04, so the first click reaches the threshold of 1, hides
    /// the highlight and finishes through Step04Event03.
    /// </summary>
    void Step04Event01(GameObject button) {
        carUpgradeView.itemAccele.btnUpgrade.DelClick(button);

        stepOf04Accele++;
        if (stepOf04Accele >= 1) {
            carUpgradeView.itemAccele.btnUpgrade.HideGuide(null, mask.depth);
            Step04Event03();
        }
    }

    void Step04Event03() {
        if (stepOf04Accele >= 1) {
            UMengConstant.CheckFirstEndCarGuide();
            GuideConstant.FinishGuideSimpleCar();
            Remove();
        }
    }

}
