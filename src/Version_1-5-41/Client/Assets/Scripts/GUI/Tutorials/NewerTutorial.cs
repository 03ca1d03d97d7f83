/*
 * Defines the first-time tutorial sequence. It first hides the controls, stops traffic and hides
 * the prop manager. It then fills the step array in play order, adding the race mode step only on
 * a mode's first race and the input and gravity steps only when the gravity sensor is enabled.
 */
using UnityEngine;

public class NewerTutorial : TutorialController
{
    override protected HelpStepBase[] GetTutorialSteps()
    {
        // Nine slots hold every step; unfilled slots stay null, and the controller treats a null
        // slot as the end of the tutorial.
        HelpStepBase[] steps = new HelpStepBase[9];
        int i = 0;

        init();

        if (GameSettings.GetFirstRaceOfMode(RaceManager.levelConfig.mode))
        {
            steps[i++] = new Help1_RaceMode(tutorialView, 0.5f);
        }

        steps[i++] = new Help2_AutoAccel(tutorialView, 3.0f);
        steps[i++] = new Help3_Turn(tutorialView, 0);
        steps[i++] = new Help8_CameraView(tutorialView, 10);
        steps[i++] = new Help11_Nitro(tutorialView, 6f);
        // This value is a race distance, not seconds.
        steps[i++] = new Help13_Magnent(tutorialView, 1400.0f);
        steps[i++] = new Help12_Super(tutorialView, 5.0f);

        if (GameSettings.GravitySensorEnable)
        {
            steps[i++] = new Help5_Input(tutorialView, 8);
            steps[i++] = new Help6_Gravity(tutorialView, 5);
        }

        return steps;
    }

    private void init()
    {
        tutorialView.ShowControl_SwitchInput(false);
        tutorialView.ShowControl_Camera(false);
        //下面几项初始设置为false所以可以不写  这里为了改设置方便 看的清楚
        tutorialView.ShowControl_Pause(false);
        tutorialView.ShowControl_Nitro(false);
        tutorialView.ShowControl_Super(false);
        tutorialView.ShowControl_Magnent(false);
        tutorialView.ShowControl_Turn(false);
        tutorialView.ShowControl_VideoRec(false);
        
        //未更改代码  后放道具和修改行车速度 在这里 这样道具栏以及速度中调用的live为null
        RaceManager.instance.Resource.traffic.StopTraffic(true);
        RaceManager.instance.Resource.ShowPropManager(false);
    }
}
