/*
 * Tutorial step for the magnet, triggered by race distance rather than by time: its prepareTime
 * holds a distance, and the step appears once the racer passes it. It then points at and
 * highlights the magnet control. A click while screen clicks are enabled advances the tutorial and
 * fires the magnet.
 */
using System;
using UnityEngine;
using Object = System.Object;

public class Help13_Magnent : HelpStepBase
{
    public Help13_Magnent(TutorialView tutorial, float distance)
        : base(tutorial, new int[] { 670 }, 688, distance)
    {

    }
    
    /// <summary>
    /// Replaces the timed countdown: the step shows once currentDistance exceeds prepareTime, which
    /// is then set to -1 so it cannot show again; with 1400, it shows when the racer passes 1400.
    /// </summary>
    public override bool Update(float deltaTime)
    {
        if (prepareTime > 0 && RaceManager.instance.racer.currentDistance > prepareTime)
        {
            prepareTime = -1f;
            Show();
            return true;
        }
        return false;
    }

    public override void Show()
    {
        if (tutorial.isScreenInputMode())
            tutorial.ShowSelector_Prop(RaceUI_NGUI.input_position_magnent, OnButtonClicked);
        else tutorial.ShowSelector_Prop(RaceUI_NGUI.sensor_position_magnent, OnButtonClicked);
        tutorial.ShowControl_Magnent(true);
        tutorial.EnableScreenClick = false;
        tutorial.HiliControl_Magnet(true);
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
        tutorial.HideSelector_Prop();
        tutorial.HiliControl_Magnet(false);
    }

    public void OnButtonClicked(GameObject go)
    {
        if (tutorial.EnableScreenClick)
        {
            tutorial.EnableScreenClick = true;
            tutorial.OnScreenClicked(go);
            tutorial.raceUI.MagnetFire();
        }
    }
}
