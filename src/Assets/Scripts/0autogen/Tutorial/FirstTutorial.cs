/*
 * Builds the tutorial's step list, which holds only a First_RaceMode step with preTime 0.5.
 */
using UnityEngine;

public class First_Tutorial : TutorialController
{
    protected override HelpStepBase[] GetTutorialSteps()
    {
        var ret = new HelpStepBase[]   
        {           
            new First_RaceMode(tutorialView,0.5f)
        }; 
        return ret;
    }
}
