/*
 * Tutorial step for the camera view button. After its wait it points at and highlights the button
 * and blocks general screen clicks. A click while screen clicks are enabled advances the tutorial
 * and switches the camera view.
 */
using System;
using UnityEngine;
using Object = System.Object;

public class Help8_CameraView : HelpStepBase
{
    public Help8_CameraView(TutorialView tutorial, float pt)
        : base(tutorial, new int[] { 668 }, 686, pt, false)
    {

    }

    public override void Show()
    {
        base.Show();
        tutorial.ShowSelector_Camera(OnButtonClicked);
        tutorial.ShowControl_Camera(true);
        tutorial.HiliControl_Camera(true);
        tutorial.EnableScreenClick = false;
    }

    public override void Hide()
    {
        base.Hide();
        tutorial.HidelSelector_Camera();
        tutorial.HiliControl_Camera(false);
    }

    public void OnButtonClicked(GameObject go)
    {
        if (tutorial.EnableScreenClick)
        {
            tutorial.EnableScreenClick = true;
            tutorial.OnScreenClicked(go);
            tutorial.raceUI.SwitchCameraView();
        }
    }
}
