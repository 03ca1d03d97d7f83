/*
 * One-step guide for the win result screen. Awake finds ResultView on the object tagged UIRoot,
 * and Init builds a step list holding only Step01 and runs it. Step01 prints a chat line and,
 * after the printing time, highlights the get-award button, whose click is forwarded to that
 * button's DelClick.
 */
using UnityEngine;

public class ResultWinGuide : AbstractGuide {

    private ResultView resultView;

    void Awake() {
        GameObject viewRoot = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != viewRoot) {
            resultView = viewRoot.GetComponent<ResultView>();
        }
    }

    public void Init() {
        InheritComponent(GetComponent<AbstractGuide>(), SkipOne, StepEnum.win.ToString());
        step = 0;
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        guideList[step]();
    }

    public static void Create(GameObject parent, int depth) {
        GameObject obj = CreateGuide(parent, depth);
        obj.AddComponent<ResultWinGuide>();
        ResultWinGuide guide = obj.GetComponent<ResultWinGuide>();
        guide.Init();
    }

    void Step01() {
        if (null == assistantWidget) {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, false);
        }
        float t = assistantWidget.PrintChat(i18n.GetString(598), false);
        Invoke("Step01Invoke", t);

        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke() {
        // When no ResultView was found, nothing is highlighted, so Step01Event, which uses
        // resultView unchecked, is only reached when the view exists.
        if (null != resultView) {
            resultView.btnGetAward.ShowGuide(null, mask.depth, 2, 643, Step01Event);
        }
    }

    void Step01Event(GameObject button) {
        resultView.btnGetAward.DelClick(button);
    }

}
