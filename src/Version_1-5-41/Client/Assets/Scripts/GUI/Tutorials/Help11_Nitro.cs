/*
 * Tutorial step for the nitro control. After its wait it points at the nitro button, at a position
 * chosen by input mode, then shows and highlights it and blocks general screen clicks. A click on
 * the button while screen clicks are enabled advances the tutorial and fires nitro.
 */
using System;
using UnityEngine;
using Object = System.Object;

public class Help11_Nitro : HelpStepBase
{
    /// <summary>
    /// leftTime is the wait in seconds that HelpStepBase.Update counts down before Show.
    /// </summary>
    public Help11_Nitro(TutorialView tutorial, float leftTime)
        : base(tutorial, new int[] { 669 }, 687, leftTime)
    {

    }

    public override void Show()
    {
        if (tutorial.isScreenInputMode())
            tutorial.ShowSelector_Prop(RaceUI_NGUI.input_position_nitro, OnButtonClicked);
        else tutorial.ShowSelector_Prop(RaceUI_NGUI.sensor_position_nitro, OnButtonClicked);
        tutorial.ShowControl_Nitro(true);
        tutorial.EnableScreenClick = false;
        tutorial.HiliControl_Nitro(true);
        // base.Show runs last and suspends the race.
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
        tutorial.HideSelector_Prop();
        tutorial.HiliControl_Nitro(false);
    }

    public void OnButtonClicked(GameObject go)
    {
        if (tutorial.EnableScreenClick)
        {
            tutorial.EnableScreenClick = true;
            tutorial.OnScreenClicked(go);
            tutorial.raceUI.NitroFire();
        }
    }
}
