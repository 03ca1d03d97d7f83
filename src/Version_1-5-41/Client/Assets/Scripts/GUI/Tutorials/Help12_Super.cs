/*
 * Tutorial step for the super boost. On entry it restarts traffic in a more aggressive mode, and
 * when shown it ends any running nitro, then points at and highlights the super control. Hiding it
 * restores the pause button, normal traffic and the prop manager that the tutorial setup had
 * hidden. A click while screen clicks are enabled advances the tutorial and fires the super.
 */
using System;
using UnityEngine;
using Object = System.Object;

public class Help12_Super : HelpStepBase
{
    public Help12_Super(TutorialView tutorial, float preTime)
        : base(tutorial, new int[] { 671 }, 689, preTime)
    {

    }

    /// <summary>
    /// Runs when this step becomes current, before its wait counts down.
    /// </summary>
    public override void Enter()
    {
        RaceManager.instance.Resource.traffic.StopTraffic(false);
        RaceManager.instance.Resource.traffic.EnableMoreAgressive(true);
    }

    public override void Show()
    {
        //让rank经过 nitro道具判断 如果使用了道具反应在第一个道具上  
        RaceManager.instance.racer.stockNitro.EndProp();

        // Unlike the nitro and magnet steps, this uses the same selector position in every input
        // mode.
        tutorial.ShowSelector_Prop(RaceUI_NGUI.input_position_super, OnButtonClicked);
        tutorial.ShowControl_Super(true);
        tutorial.EnableScreenClick = false;
        tutorial.HiliControl_Super(true);
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
        tutorial.HideSelector_Prop();
        tutorial.HiliControl_Super(false);
        tutorial.ShowControl_Pause(true);
        RaceManager.instance.Resource.traffic.EnableMoreAgressive(false);
        RaceManager.instance.Resource.ShowPropManager(true);
    }

    public void OnButtonClicked(GameObject go)
    {
        if (tutorial.EnableScreenClick)
        {
            tutorial.EnableScreenClick = true;
            tutorial.OnScreenClicked(go);
            tutorial.raceUI.SuperFire();
        }
    }
}
