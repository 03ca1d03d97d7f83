/*
 * Runs a tutorial as a sequence of steps. Setup binds the race UI and TutorialView, Start fetches
 * the steps and enters the first, and Update feeds each frame's real elapsed time to the current
 * step. A click routed to OnScreenClicked calls the step's Next; when the step is done, the
 * controller enters the following one, and running out of steps ends the help through the race UI.
 * Suspend and Continue freeze the step timer and then resync it.
 */
using UnityEngine;

/// <summary>
/// 教学基本类 可调用加速 氧气瓶 磁铁 超级加速 的显示 提示文字显示
/// 以及功能的具体实现
/// </summary>

public class TutorialController : MonoBehaviour
{
    [HideInInspector]
    public RaceManager raceMgr;                             //raceMgr

    [HideInInspector]
    public RaceUI_NGUI raceUI;                              //race界面

    [HideInInspector]
    public TutorialView tutorialView;                       //tutorialView

    private HelpStepBase helpCurrent;                       //当前教学类

    private HelpStepBase[] helpSteps;                       //教学类数组

    private int stepCount;                                  //总共教学数目

    private int stepCurrent;                               //当前进行的教学
    
    private bool suspended;                                 //是否暂停
    
    private float lastTime;                                 //lastFrame Time

    /// <summary>
    /// 操作显示之类
    /// </summary>
    /// <param name="ui"></param>
    public void ShowHelp(RaceUI_NGUI ui)
    {
        // Needs a TutorialView on the same GameObject.
        Setup(ui, gameObject.GetComponent<TutorialView>());
    }

    /// <summary>
    /// Must run before Start, since subclasses such as NewerTutorial use tutorialView when building
    /// their steps.
    /// </summary>
    public void Setup(RaceUI_NGUI ui, TutorialView tv)
    {
        raceUI = ui;
        tutorialView = tv;

        // Registers OnScreenClicked as the view's click callback.
        tutorialView.Setup(ui, OnScreenClicked);

        raceMgr = RaceManager.instance;
    }
    
    //tutorial 组件加载的时候通过GetTutorialSteps函数
    //获得当前教学方式并赋值给helpSteps
    //SwitchStep(stepCurrent)进入第一个教学
    void Start()
    {
        helpSteps = GetTutorialSteps();

        stepCurrent = 0;
        SwitchStep(stepCurrent);

        lastTime = Time.realtimeSinceStartup;
    }

    //获取当前教学根据时间显示不同操作提示按钮
    //prepaeTime:对应显示的时间
    protected virtual HelpStepBase[] GetTutorialSteps()
    {
        // Subclasses override this to supply the ordered steps.
        return null;
    }

    void Update()
    {
        if (suspended)
        {
            return;
        }

        if (helpCurrent != null)
        {
            // Real time is used so steps keep counting whatever Time.timeScale is.
            float timeNow = Time.realtimeSinceStartup;
            float deltaTime = timeNow - lastTime;

            //deltaTime是lastFrame的时间 计算相应改变
            helpCurrent.Update(deltaTime);
            tutorialView.BlingImgNext(deltaTime);

            lastTime = timeNow;
        }
    }

    //初始化为0   根据当前教学令其跳转匹配
    private void SwitchStep(int i)
    {
        // An index past the end, or a null slot, leaves no current step and ends the tutorial
        // through Hide.
        if (i < helpSteps.Length)
        {
            stepCurrent = i;
            helpCurrent = helpSteps[stepCurrent];
        }
        else
        {
            helpCurrent = null;
        }

        if (helpCurrent != null)
        {
            // Only Enter runs here; the step shows itself later from its own Update.
            helpCurrent.Enter();
        }
        else
        {
            Hide();
        }
    }

    /// <summary>
    /// 暂停race
    /// </summary>
    public void Suspend()
    {
        suspended = true;

        tutorialView.Suspend();
    }

    /// <summary>
    /// 取消 暂停race  加载lastTime
    /// </summary>
    public void Continue()
    {
        suspended = false;
        // Resetting lastTime keeps the paused span out of the next delta; otherwise a 10-second
        // pause would finish a 3-second wait at once.
        lastTime = Time.realtimeSinceStartup;
        tutorialView.Continue();

        if (helpCurrent != null)
        {
            helpCurrent.Continue();
        }
    }

    //隐藏操作 按钮切换等
    public virtual void Hide()
    {
        raceUI.StopHelp();
    }

    //具体实现选中道具的操作以及其他
    public void OnScreenClicked(GameObject go)
    {
        // Advances only when the current step reports that it is finished.
        if (helpCurrent != null && helpCurrent.Next())
        {
            SwitchStep(stepCurrent + 1);
        }
    }

}
