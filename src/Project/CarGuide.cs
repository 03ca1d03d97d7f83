/*
 * Runs the car-screen tutorial as nine steps taken in order from guideList. Most steps print an
 * assistant chat line, wait for the delay that PrintChat returns, and then either let a tap on the
 * mask continue or highlight one button with ShowGuide. Each button handler removes its highlight
 * and click handler and then calls NextStep. The counter fields keep each multi-tap step in the
 * same step until enough taps arrive. The last step does not call NextStep; it records guide two
 * as finished.
 */
using UnityEngine;
using System.IO;
using static Constant;

public class CarGuide : AbstractGuide
{
    /// <summary>
    /// Chat string ids that Step01 shows in turn; stepOf01 indexes this array, so Step01 runs once
    /// per entry, four times, before the guide advances.
    /// </summary>
    private static int[] CHAT_MSG_ARRAY_STEP01 = {
        616,
        617,
        618,
        619
    };

    /// <summary>
    /// Chat string ids for Step07, indexed by stepOf07; its two entries mean two rounds of that
    /// step.
    /// </summary>
    private static int[] CHAT_MSG_ARRAY_STEP07 = {
        624,
        625
    };

    private CarView carView;

    private CarUpgradeView carUpgradeView;

    private CarEquipView carEquipView;

    /// <summary>
    /// Counter for Step01 taps; like stepOf07 and stepOf08 it starts at zero as a field and is
    /// never reset here.
    /// </summary>
    private int stepOf01;

    /// <summary>
    /// Click counters for the two upgrade buttons in Step04; Step04 resets both to zero each time
    /// it starts.
    /// </summary>
    private int stepOf04Accele;

    private int stepOf04Control;

    private int stepOf07;

    private int stepOf08;

    void Awake()
    {

    }

    /// <summary>
    /// Keeps the car view that every later step reads, hands this component and the SkipTwo
    /// callback to the base class, and starts the first step at once.
    /// </summary>
    public void Init(CarView carView)
    {
        this.carView = carView;

        InheritComponent(GetComponent<AbstractGuide>(), SkipTwo, AbstractGuide.StepEnum.car.ToString());

        step = 0;
        // The list order is the step order and step indexes into it, so the list must be filled
        // before guideList[step]() runs Step01.
        guideList = new BetterList<VoidVoidDelegate>();
        guideList.Add(Step01);
        guideList.Add(Step02);
        guideList.Add(Step03);
        guideList.Add(Step04);
        guideList.Add(Step05);
        guideList.Add(Step06);
        guideList.Add(Step07);
        guideList.Add(Step08);
        guideList.Add(Step09);

        guideList[step]();
    }

    /// <summary>
    /// Builds the guide container through the base helper, attaches CarGuide and initialises it in
    /// the same call, so carView must be valid when Create is called.
    /// </summary>
    public static void Create(GameObject parent, int depth, CarView carView)
    {
        GameObject gGuide = AbstractGuide.CreateGuide(parent, depth);
        gGuide.AddComponent<CarGuide>();
        gGuide.GetComponent<CarGuide>().Init(carView);
    }

    /// <summary>
    /// Invoke finds its target by method name at run time, so renaming Step01Invoke breaks this
    /// silently, with no compile error; the same holds for every Invoke string below.
    /// </summary>
    private void Step01()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }

        float delay = assistantWidget.PrintChat(i18n.GetString(CHAT_MSG_ARRAY_STEP01[stepOf01]), true);
        Invoke("Step01Invoke", delay);
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
        SetMaskDelegate(Step01Event);
        SetLabelTip(i18n.GetString(634));
    }

    /// <summary>
    /// Example: taps raise stepOf01 from 0 to 1, 2 and 3, and each time Step01 shows the next line;
    /// the fourth tap makes it 4, equal to the array length, and the guide advances.
    /// </summary>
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
            assistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }

        float delay = assistantWidget.PrintChat(i18n.GetString(620), false);
        Invoke("Step02Invoke", delay);
        SpeedUpChatMsg("Step02Invoke");
    }

    protected void Step02Invoke()
    {
        carView.btnUpgrade.ShowGuide(null, mask.depth, 2, 651, Step02Event);
    }

    private void Step02Event(GameObject button)
    {
        // Turns the car view back on before removing the highlight and moving to the next step.
        carView.EnableView();

        carView.btnUpgrade.HideGuide(null, mask.depth);
        carView.btnUpgrade.DelClick(button);

        NextStep();
    }

    private void Step03()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }

        float delay = assistantWidget.PrintChat(i18n.GetString(621), false);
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
        // The upgrade panel is read from carView.ObjCarUpgrade when this step starts, not in Init.
        // Chat is hidden and both upgrade buttons are highlighted at the same time.
        carUpgradeView = carView.ObjCarUpgrade.GetComponent<CarUpgradeView>();
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }
        assistantWidget.HideChat();

        stepOf04Accele = 0;
        stepOf04Control = 0;

        carUpgradeView.itemAccele.btnUpgrade.ShowGuide(null, mask.depth, 3, 652, Step04Event01, new Vector3[]{new Vector3(-60, 0, 0), new Vector3(-64, 0, 0)});
        carUpgradeView.itemControl.btnUpgrade.ShowGuide(null, mask.depth, 3, 653, Step04Event02, new Vector3[]{new Vector3(-60, 0, 0), new Vector3(-64, 0, 0)});
    }

    /// <summary>
    /// Counts clicks on the acceleration button; on the second click its highlight is removed and
    /// the shared check in Step04Event03 runs.
    /// </summary>
    private void Step04Event01(GameObject button)
    {
        carUpgradeView.itemAccele.btnUpgrade.DelClick(button);
        stepOf04Accele++;

        if (stepOf04Accele >= 2)
        {
            carUpgradeView.itemAccele.btnUpgrade.HideGuide(null, mask.depth);
            Step04Event03();
        }
    }

    private void Step04Event02(GameObject button)
    {
        carUpgradeView.itemControl.btnUpgrade.DelClick(button);
        stepOf04Control++;

        if (stepOf04Control >= 2)
        {
            carUpgradeView.itemControl.btnUpgrade.HideGuide(null, mask.depth);
            Step04Event03();
        }
    }

    /// <summary>
    /// Advances only when both counters have reached 2. Example: two acceleration clicks hide that
    /// highlight and call here while the control count is 0, so nothing happens; the second control
    /// click then finds both at 2 and advances.
    /// </summary>
    private void Step04Event03()
    {
        if ((stepOf04Accele >= 2) && (stepOf04Control >= 2))
        {
            NextStep();
        }
    }

    private void Step05()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }

        float delay = assistantWidget.PrintChat(i18n.GetString(622), false);
        Invoke("Step05Invoke", delay);
        SpeedUpChatMsg("Step05Invoke");
    }

    protected void Step05Invoke()
    {
        carView.titleBar.btnBack.ShowGuide(null, mask.depth, 4, 654, Step05Event, new Vector3[]{new Vector3(12, -13, 0), new Vector3(11, -13, 0)});
    }

    private void Step05Event(GameObject button)
    {
        carView.titleBar.btnBack.HideGuide(null, mask.depth);
        carView.titleBar.btnBack.DelClick(button);

        NextStep();
    }

    private void Step06()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }

        // Two timers run here. The chat delay schedules the button highlight, and a separate fixed
        // 1-second timer disables the car view whatever the chat length is. Only Step06Invoke is
        // passed to SpeedUpChatMsg.
        float delay = assistantWidget.PrintChat(i18n.GetString(623), false);
        Invoke("Step06Invoke", delay);
        Invoke("Step06Invoke01", 1.0f);
        SpeedUpChatMsg("Step06Invoke");
    }

    protected void Step06Invoke()
    {
        carView.btnMain.ShowGuide(null, mask.depth, 2, 650, Step06Event);
    }

    protected void Step06Invoke01()
    {
        carView.DisableView();
    }

    private void Step06Event(GameObject button)
    {
        carView.btnMain.HideGuide(null, mask.depth);
        carView.btnMain.DelClick(button);

        NextStep();
    }

    private void Step07()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }

        // The second PrintChat argument is true for every message except the last. With two
        // entries, stepOf07 = 0 gives true and stepOf07 = 1 gives false.
        float delay = assistantWidget.PrintChat(i18n.GetString(CHAT_MSG_ARRAY_STEP07[stepOf07]), !(stepOf07 >= (CHAT_MSG_ARRAY_STEP07.Length - 1)));
        Invoke("Step07Invoke", delay);
        SpeedUpChatMsg("Step07Invoke");
    }

    protected void Step07Invoke()
    {
        SetMaskDelegate(Step07Event);
        SetLabelTip(i18n.GetString(634));
    }

    private void Step07Event(GameObject button)
    {
        stepOf07++;
        SetMaskDelegate(null);
        SetLabelTip(null);

        if (stepOf07 >= CHAT_MSG_ARRAY_STEP07.Length)
        {
            NextStep();
        }
        else
        {
            Step07();
        }
    }

    private void Step08()
    {
        // Reads the equip panel from carView.ObjCarEquip; Step09 uses this field again, so Step08
        // must run first.
        carEquipView = carView.ObjCarEquip.GetComponent<CarEquipView>();
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }
        assistantWidget.HideChat();

        carEquipView.ItemEquipList[0].btnBuy.ShowGuide(null, mask.depth, 4, 655, Step08Event);
    }

    private void Step08Event(GameObject button)
    {
        carEquipView.ItemEquipList[0].btnBuy.DelClick(button);
        stepOf08++;

        // With a threshold of 1, the first click completes the step; the highlight is removed at
        // once and NextStep follows 2 seconds later.
        if (stepOf08 >= 1)
        {
            carEquipView.ItemEquipList[0].btnBuy.HideGuide(null, mask.depth);
            Invoke("Step08EventInvoke", 2.0f);
        }
    }

    protected void Step08EventInvoke()
    {
        NextStep();
    }

    private void Step09()
    {
        if (null == assistantWidget)
        {
            assistantWidget = ItemAssistantWidget.Create(this.gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true);
        }

        float delay = assistantWidget.PrintChat(i18n.GetString(626), false);
        Invoke("Step09Invoke", delay);
        SpeedUpChatMsg("Step09Invoke");
    }

    protected void Step09Invoke()
    {
        carEquipView.btnStart.ShowGuide(null, mask.depth, 2, 656, Step09Event);
    }

    /// <summary>
    /// Final step: instead of calling NextStep, it records guide two as finished through
    /// GuideConstant.
    /// </summary>
    private void Step09Event(GameObject button)
    {
        carEquipView.btnStart.HideGuide(null, mask.depth);
        carEquipView.btnStart.DelClick(button);

        GuideConstant.FinishGuideTwo();
    }
}
