/*
 * First tutorial step in a mode's first race. It waits for the mode info animation to finish, then
 * shows its message with an unmasked screen collider. Hiding it marks the mode as played and
 * enables the mode info skip button.
 */
using System;
using UnityEngine;
using Object = System.Object;

public class Help1_RaceMode : HelpStepBase
{
    public Help1_RaceMode(TutorialView tutorial, float preTime)
        : base(tutorial, new int[] { 846 }, 682, preTime)
    {

    }

    /// <summary>
    /// The wait does not count down until RaceUI_ModeInfo exists and has finished animating.
    /// </summary>
    public override bool Update(float deltaTime)
    {
        if (RaceUI_ModeInfo.instance == null || !RaceUI_ModeInfo.instance.aninmationFinished)
        {
            return false;
        }
        return base.Update(deltaTime);
    }

    public override void Show()
    {
        tutorial.EnableScreenCollider(true, ALPHA_NOMASK);
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
        // Cleared here so that NewerTutorial leaves this step out of later races in this mode.
        GameSettings.SetFirstRaceOfMode(RaceManager.levelConfig.mode, false);
        RaceUI_ModeInfo.instance.EnableSkipButton(true);
    }
}
