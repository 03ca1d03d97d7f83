/*
 * Tutorial step introducing the input-switch control: it shows the control highlighted on a masked
 * screen. Its selector calls the tutorial view's screen-click handler directly, so a click
 * advances without triggering any race action.
 */
using System;
using UnityEngine;
using Object = System.Object;

/// <summary>
/// 输入切换教学
/// </summary>
public class Help5_Input : HelpStepBase
{
    public Help5_Input(TutorialView tutorial, float preTime)
        : base(tutorial, new int[] { 667 }, 682, preTime)
    {

    }

    public override void Show()
    {
        base.Show();
        tutorial.EnableScreenCollider(true, ALPHA_MASK);
        tutorial.ShowSelector_Input(tutorial.OnScreenClicked);
        tutorial.ShowControl_SwitchInput(true);
        tutorial.HiliControl_SwitchInput(true);
    }

    public override void Hide()
    {
        base.Hide();
        tutorial.HideSelector_Input();
        tutorial.HiliControl_SwitchInput(false);
    }
}
