/*
 * Tutorial step for turning. After its wait it shows and highlights the turn controls with a
 * selector, then blinks them every half second until hidden. A selector click while screen clicks
 * are enabled advances the tutorial, and hiding the step leaves the turn controls visible.
 */
using System;
using Object = System.Object;

public class Help3_Turn : HelpStepBase
{
    private float blingTime;
    private bool turnVisible;
    public Help3_Turn(TutorialView tutorial, float preTime)
        : base(tutorial, new int[] { 666 }, 683, preTime)
    {
        blingTime = 0;
        turnVisible = false;
    }

    public override bool Update(float deltaTime)
    {
        // Before Show, the base countdown runs; with a wait of 0, the first update shows the step.
        if (prepareTime >= 0)
        {
            return base.Update(deltaTime);
        }

        blingTime += deltaTime;
        // Visibility toggles every 0.5 seconds of accumulated time, so one full on-off cycle takes
        // a second.
        if (blingTime > 0.5f)
        {
            tutorial.BlingTurn(turnVisible);
            blingTime = 0;
            turnVisible = !turnVisible;
        }
        return false;
    }

    public override void Show()
    {
        base.Show();
        tutorial.ShowControl_Turn(true);
        tutorial.ShowSelector_Turn(true, OnButtonClicked);
        tutorial.EnableScreenClick = false;
        tutorial.EnableScreenCollider(true, ALPHA_MASK);
        tutorial.HiliControl_Turn(true);
    }

    public override void Hide()
    {
        base.Hide();
        // Forces the controls visible in case hiding happens during the off half of a blink.
        tutorial.BlingTurn(true);
        tutorial.ShowSelector_Turn(false, null);
        tutorial.HiliControl_Turn(false);
    }


    public void OnButtonClicked(UnityEngine.GameObject go)
    {
        if (tutorial.EnableScreenClick)
        {
            tutorial.EnableScreenClick = true;
            tutorial.OnScreenClicked(go);
        }
    }
}
