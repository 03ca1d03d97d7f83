/*
 * One-step guide for the treasure rewards after a win. Every normal treasure widget is
 * highlighted, and each highlight's click is forwarded to its treasure. When the view reports that
 * all normal treasures are opened, the guide waits two seconds, hides the highlights, records
 * completion and removes itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleResultWinGuide : AbstractGuide {

    private ResultAfterWinView view;
    private Constant.VoidVoidDelegate delInit;

    void Awake() {
        // 1. 第一次进入该界面时, 发送统计
        UMengConstant.CheckFirstIntoRewardGuide();
        GameObject viewRoot = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != viewRoot) {
            view = viewRoot.GetComponent<ResultAfterWinView>();
        }
    }

    public void Init(ResultAfterWinView resultAfterWinView, Constant.VoidVoidDelegate delInit) {
        // Replaces any view that Awake found on the UIRoot object with the one the caller passes.
        this.view = resultAfterWinView;
        this.delInit = delInit;
        InheritComponent(GetComponent<AbstractGuide>(), SkipSimple, StepEnum.reward.ToString());
        step = 0;
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        // Step01 below runs at once, so the highlights exist before delInit runs half a second
        // later. delInit must not be null, or InitInvoke throws.
        Invoke("InitInvoke", 0.5f);

        guideList[step]();
    }

    protected void InitInvoke() {
        delInit();
    }
    
    public static void Create(GameObject parent, int depth, ResultAfterWinView resultAfterWinView, Constant.VoidVoidDelegate delInit) {
        GameObject obj = CreateGuide(parent, depth);
        obj.AddComponent<SimpleResultWinGuide>();
        SimpleResultWinGuide guide = obj.GetComponent<SimpleResultWinGuide>();
        guide.Init(resultAfterWinView, delInit);
    }

    void Step01() {
        if (null != view) {
            view.delNormalTreasureAllOpened = Step01Event01;
            foreach (ItemResultAwardTreasureWidget item in view.TreasureNormalList) {
                item.ShowGuide(new List<string>{"ImgTreasure", "ImgGet", "LabelItemGet"}, mask.depth, 4, 644, Step01Event02);
            }
        }
    }

    void Step01Event01() {
        Invoke("Step01Event01Invoke", 2);
    }

    protected void Step01Event01Invoke() {
        foreach (ItemResultAwardTreasureWidget item in view.TreasureNormalList) {
            item.HideGuide(new List<string>{"ImgTreasure", "ImgGet", "LabelItemGet"}, mask.depth);
        }

        NextStep();
        UMengConstant.CheckFirstEndRewardGuide();
        GuideConstant.FinishGuideSimpleResultWin();
        Remove();
    }

    void Step01Event02(GameObject button) {
        // The clicked object is the guide overlay, so the treasure widget is reached through its
        // ItemGuideWidget.Obj2Guide, and only that treasure's highlight is hidden.
        ItemResultAwardTreasureWidget item = button.GetComponent<ItemGuideWidget>().Obj2Guide.GetComponent<ItemResultAwardTreasureWidget>();
        item.HideGuide(new List<string>{"ImgTreasure", "ImgGet", "LabelItemGet"}, 0);
        item.DelClick(button);
    }

}
