/*
 * Auto-acceleration message, shown with a masked screen and a skip button once the race is Racing
 * and the step's wait has run.
 */
using System;
using UnityEngine;
using Object = System.Object;

public class Help2_AutoAccel : HelpStepBase
{
    /// <summary>
    /// The final true makes this an internal step, so Hide leaves the tutorial view up and the race
    /// suspended for the next step.
    /// </summary>
    public Help2_AutoAccel(TutorialView tutorial, float preTime)
        : base(tutorial, new int[] { 665 }, 682, preTime, true)
    {

    }

    public override bool Update(float deltaTime)
    {
        if (RaceManager.instance.Status != RaceStatus.Racing)
        {
            return false;
        }

        return base.Update(deltaTime);
    }

    public override void Show()
    {
        tutorial.ShowSkipButton(true);
        tutorial.EnableScreenCollider(true, ALPHA_MASK);
        base.Show();
    }
}
