/*
 * Runs the level-screen tutorial as four steps from guideList. Two chat lines continue on mask
 * taps. The level widget at (0, 0) is then highlighted, which leads to a step that looks up the
 * level-detail view by its tag. The final step removes the assistant and highlights that view's
 * choose button.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using static Constant;

public class LevelGuide : AbstractGuide
{
    /// <summary>
    /// Chat string ids shown one per round in Step01, indexed by stepOf01.
    /// </summary>
    private static int[] CHAT_MSG_ARRAY_STEP01 = {
        613,
        614
    };

    private LevelView levelView;

    private LevelDetailView levelDetailView;

    private int stepOf01;

    void Awake()
    {

    }

    public void Init(LevelView levelView)
    {
        this.levelView = levelView;

        InheritComponent(GetComponent<AbstractGuide>(), SkipTwo, AbstractGuide.StepEnum.level.ToString());

        step = 0;
        guideList = new BetterList<VoidVoidDelegate>();
        guideList.Add(Step01);
        guideList.Add(Step02);
        guideList.Add(Step03);
        guideList.Add(Step04);

        guideList[step]();
    }

    public static void Create(GameObject parent, int depth, LevelView levelView)
    {
        GameObject gGuide = AbstractGuide.CreateGuide(parent, depth);
        gGuide.AddComponent<LevelGuide>();
        gGuide.GetComponent<LevelGuide>().Init(levelView);
    }

    private void Step01()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }

        // The second argument is true for every line except the last: stepOf01 = 0 gives true and
        // stepOf01 = 1 gives false.
        float delay = assistantWidget.PrintChat(i18n.GetString(CHAT_MSG_ARRAY_STEP01[stepOf01]), !(stepOf01 >= (CHAT_MSG_ARRAY_STEP01.Length - 1)));
        Invoke("Step01Invoke", delay);
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
        SetMaskDelegate(Step01Event);
        SetLabelTip(i18n.GetString(634));
    }

    private void Step01Event(GameObject button)
    {
        stepOf01++;
        SetMaskDelegate(null);
        SetLabelTip(null);

        if (stepOf01 >= CHAT_MSG_ARRAY_STEP01.Length)
        {
            NextStep();
        }
        else
        {
            Step01();
        }
    }

    private void Step02()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }
        assistantWidget.HideChat();

        // Chat is hidden while the level widget at row/column (0, 0) is highlighted; the two
        // vectors are passed on as offsets.
        levelView.GetItemLevelWidget(0, 0).ShowGuide(null, mask.depth, 3, 649, Step02Event, new Vector3[] { new Vector3(40, 0, 0), new Vector3(43, 0, 0) });
    }

    private void Step02Event(GameObject button)
    {
        levelView.GetItemLevelWidget(0, 0).HideGuide(null, mask.depth);
        levelView.GetItemLevelWidget(0, 0).DelClick(button);

        NextStep();
    }

    private void Step03()
    {
        // The lookup succeeds only if an object tagged ViewLevelDetail exists at this moment; if
        // it does not, the field stays null and Step04 tries again.
        GameObject gViewLevelDetail = GameObject.FindGameObjectWithTag("ViewLevelDetail");
        if (null != gViewLevelDetail)
        {
            levelDetailView = gViewLevelDetail.GetComponent<LevelDetailView>();
        }

        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }

        float delay = assistantWidget.PrintChat(i18n.GetString(615), false);
        Invoke("Step03Invoke", delay);
        SpeedUpChatMsg("Step03Invoke");
    }

    protected void Step03Invoke()
    {
        SetMaskDelegate(Step03Event);
        SetLabelTip(i18n.GetString(634));
    }

    private void Step03Event(GameObject button)
    {
        SetMaskDelegate(null);
        SetLabelTip(null);

        NextStep();
    }

    private void Step04()
    {
        if (null == levelDetailView)
        {
            GameObject gViewLevelDetail = GameObject.FindGameObjectWithTag("ViewLevelDetail");
            if (null != gViewLevelDetail)
            {
                levelDetailView = gViewLevelDetail.GetComponent<LevelDetailView>();
            }
        }

        // The assistant is removed and nulled here instead of hidden, so any later use would
        // create a new one.
        if (null != assistantWidget)
        {
            assistantWidget.Remove();
            assistantWidget = null;
        }

        // Needs one of the two tag lookups to have found the detail view, because this line reads
        // levelDetailView directly.
        levelDetailView.btnChoose.ShowGuide(null, mask.depth, 2, 650, Step04Event);
    }

    /// <summary>
    /// Last step: it removes the choose button's highlight and click handler; nothing here advances
    /// the guide or records completion.
    /// </summary>
    private void Step04Event(GameObject button)
    {
        levelDetailView.btnChoose.HideGuide(null, mask.depth);
        levelDetailView.btnChoose.DelClick(button);
    }
}
