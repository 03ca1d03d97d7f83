/*
 * Base for one tutorial step: it holds the step's localized messages, counts a wait down in Update
 * and then shows itself. Showing suspends the race and displays the current message. Next walks
 * through the messages and hides the step after the last one, returning true so the controller
 * moves on. An internal step stays on screen with the race suspended when hidden, so the following
 * step can take over.
 */
using System;
using Object = System.Object;

public class HelpStepBase
{
    /// <summary>
    /// Mask alphas passed to TutorialView.EnableScreenCollider, ranging from no mask to fully
    /// opaque.
    /// </summary>
    public const float ALPHA_NOMASK = 0f;
    public const float ALPHA_MASK = 0.5f;
    public const float ALPHA_MASK_MID = 0.7f;
    public const float ALPHA_MASK_HIGH = 1f;

    /// <summary>
    /// A negative value means the wait is over or disabled, so Update never shows the step.
    /// </summary>
    public float prepareTime;   //显示前等待时间

    public string[] contents;
    public string strTip;

    protected TutorialView tutorial;

    /// <summary>
    /// Index into contents of the message on screen.
    /// </summary>
    protected int contentIndex;

    /// <summary>
    /// Set by Show and cleared by Hide; Continue restores the step only while this is true.
    /// </summary>
    protected bool visible;

    /// <summary>
    /// When true, Hide keeps the view and the race suspension for the next step, and Show always
    /// blinks the next marker.
    /// </summary>
    protected bool internalStep;

    //提示不直接出现，需要等三秒，加分之类
    public HelpStepBase(TutorialView tutorial, string[] strContents, string tip, float preTime, bool step)
    {
        this.tutorial = tutorial;
        contents = strContents;
        strTip = tip;
        prepareTime = preTime;
        contentIndex = 0;
        internalStep = step;
    }

    //提示不直接出现，需要等三秒，加分之类
    public HelpStepBase(TutorialView tutorial, int[] strContents, int tip, float preTime, bool step)
    {
        this.tutorial = tutorial;
        // Ids are resolved through i18n when the step is built, so the text follows the language
        // in effect at that time.
        contents = new string[strContents.Length];
        for (int i = 0; i < contents.Length; i++)
        {
            contents[i] = i18n.GetString(strContents[i]);
        }

        strTip = i18n.GetString(tip);
        prepareTime = preTime;
        contentIndex = 0;
        internalStep = step;
    }

    //提示不直接出现，需要等三秒，加分之类
    public HelpStepBase(TutorialView tutorial, string[] strContents, string tip, float preTime)
        : this(tutorial, strContents, tip, preTime, false)
    {

    }

    //提示不直接出现，需要等三秒，加分之类
    public HelpStepBase(TutorialView tutorial, int[] strContents, int tip, float preTime)
        : this(tutorial, strContents, tip, preTime, false)
    {

    }

    //提示出现
    public HelpStepBase(TutorialView tutorial, string[] strContents, string tip)
        : this(tutorial, strContents, tip, 0f, false)
    {

    }

    //提示出现
    public HelpStepBase(TutorialView tutorial, int[] strContents, int tip)
        : this(tutorial, strContents, tip, 0f, false)
    {

    }


    public virtual void Enter()
    {

    }

    public virtual bool Update(float deltaTime)
    {
        // Example: a wait of 3 with deltas of 1 gives 2, 1, 0 and then -1, so Show runs on the
        // fourth call; a wait of 0 shows on the first call with any positive delta.
        if (prepareTime >= 0)
        {
            prepareTime -= deltaTime;
            if (prepareTime < 0)
            {
                Show();
                return true;
            }
        }
        return false;
    }

    public virtual void Show()
    {
        visible = true;

        RaceManager.instance.Suspend();

        tutorial.Show(true);
        tutorial.ShowAssistant(contents[contentIndex]);
        tutorial.ShowTip(strTip);

        // The next marker blinks while more messages remain or the step is internal.
        tutorial.BlingImgNext(contentIndex < contents.Length - 1 || internalStep);
    }

    public virtual void Hide()
    {
        visible = false;

        // Only non-internal steps close the view and resume the race; an internal step leaves both
        // to the next step.
        if (!internalStep)
        {
            tutorial.Show(false);
            RaceManager.instance.Continue();
        }
    }

    public virtual bool Next()
    {
        // With a single message, the first Next hides the step and returns true.
        if (contentIndex < contents.Length - 1)
        {
            contentIndex++;
            Show();
            return false;
        }

        Hide();

        return true;
    }

    public void Continue()
    {
        // Called after the controller resumes; a step still on screen suspends the race again and
        // shows the view.
        if (visible)
        {
            RaceManager.instance.Suspend();
            tutorial.Show(true);
        }
    }
}
