/*
 * Tutorial help steps. Each is a HelpStepBase that passes its id array, a second id and preTime to
 * the base constructor. Each then wraps base Show, Hide or Update with calls that show, hide or
 * highlight TutorialView controls and selectors. Most Show overrides set up their controls before
 * calling base.Show, and most Hide overrides call base.Hide before clearing them. Help0's Show and
 * Help14's Hide do the reverse. Some steps also change race state through RaceManager,
 * GameSettings and RaceUI_ModeInfo.
 */
using UnityEngine;
using fastJSON;

public class Help0_WelCome : HelpStepBase
{
    public Help0_WelCome(TutorialView tutorial,float preTime):
        base(tutorial,new int[]{578,579},634,preTime){}

    /// <summary>
    /// Runs base.Show first, then hides every race control listed below and enables the screen
    /// collider with 0f.
    /// </summary>
    public override void Show()
    {
        base.Show();
        tutorial.ShowControl_InfoPanel(false);
        tutorial.ShowControl_SwitchInput(false); 
        tutorial.ShowControl_Camera(false);         
        tutorial.ShowControl_Pause(false);         
        tutorial.ShowControl_Nitro(false);        
        tutorial.ShowControl_Super(false);         
        tutorial.ShowControl_Magnent(false);         
        tutorial.ShowControl_Turn(false);
        tutorial.EnableScreenCollider(true,0f);
    }

}

public class Help10_InfoMode : HelpStepBase
{
    public Help10_InfoMode(TutorialView tutorial,float preTime):
        base(tutorial,new int[]{591},634,preTime){}

    /// <summary>
    /// The info-mode selector is turned on before base.Show runs.
    /// </summary>
    public override void Show()
    {
        tutorial.ShowSelector_InfoMode(true);
        base.Show();

    }

    /// <summary>
    /// Also clears the info pane highlight, which Help9_InfoLap.Show turns on and Help9's own Hide
    /// leaves set.
    /// </summary>
    public override void Hide()
    {
        base.Hide();
        tutorial.ShowSelector_InfoMode(false);
        tutorial.HiliControl_InfoPane(false);

    }
}

public class Help14_Ending : HelpStepBase
{
    public Help14_Ending(TutorialView tutorial,float preTime):
        base(tutorial,new int[]{595,596},634,preTime){}

    /// <summary>
    /// Before base.Hide, puts back the pause control, turns off the more-aggressive traffic mode
    /// and shows the prop manager.
    /// </summary>
    public override void Hide()
    {
        tutorial.ShowControl_Pause(true);
        RaceManager.instance.Resource.traffic.EnableMoreAgressive(false);
        RaceManager.instance.Resource.ShowPropManager(true);
        base.Hide();
    }
}

/// <summary>
/// Passes true as the fifth base constructor argument, as Help7_InputBack and Help9_InfoLap also
/// do.
/// </summary>
public class Help4_InputTip : HelpStepBase
{
    public Help4_InputTip(TutorialView tutorial,float preTime):
        base(tutorial,new int[]{585},634,preTime,true){}
}

public class Help7_InputBack : HelpStepBase
{
    /// <summary>
    /// Set on the first Update so that the tip set-up runs only once per step instance.
    /// </summary>
    private bool showTip;

    public Help7_InputBack(TutorialView tutorial,float preTime):
        base(tutorial,new int[]{588},634,preTime,true){}

    /// <summary>
    /// On its first call this disables the screen collider, hides the assistant, shows the view and
    /// shows the tip text for i18n id 637. Every call then defers to base.Update.
    /// </summary>
    public override bool Update(float deltaTime)
    {
        if (!showTip)
        {
            showTip = true;
            tutorial.EnableScreenCollider(false,0f);
            tutorial.HideAssistant();
            tutorial.Show(true);
            tutorial.ShowTip(i18n.GetString(637));
        }
        return base.Update(deltaTime);
    }

    /// <summary>
    /// Before base.Show, enables the screen collider with 0.5f and opens the input selector with
    /// the view's OnScreenClicked as its callback. It also shows and highlights the switch-input
    /// control.
    /// </summary>
    public override void Show()
    {
        tutorial.EnableScreenCollider(true,0.5f);
        tutorial.ShowSelector_Input(tutorial.OnScreenClicked);
        tutorial.ShowControl_SwitchInput(true); 
        tutorial.HiliControl_SwitchInput(true);
        base.Show();
    }

    /// <summary>
    /// Removes the selector and the highlight but leaves the switch-input control visible.
    /// </summary>
    public override void Hide()
    {
        base.Hide();
        tutorial.HideSelector_Input();
        tutorial.HiliControl_SwitchInput(false);

    }
}

public class Help9_InfoLap : HelpStepBase
{
    public Help9_InfoLap(TutorialView tutorial,float pt):
        base(tutorial,new int[]{590},634,pt,true){}

    /// <summary>
    /// Shows the info panel, the lap selector and the info pane highlight before base.Show. Hide
    /// removes only the selector.
    /// </summary>
    public override void Show()
    {
        tutorial.ShowControl_InfoPanel(true);
        tutorial.ShowSelector_InfoLap(true);
        tutorial.HiliControl_InfoPane(true);
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
        tutorial.ShowSelector_InfoLap(false);
    }
}


/// <summary>
/// First-race step: its id is picked from the race mode and it waits for the mode info UI. On Hide
/// it clears the mode's first-race flag and enables the skip button.
/// </summary>
public class First_RaceMode : HelpStepBase
{
    public First_RaceMode(TutorialView tutorial,float preTime):
        base(tutorial,new int[]{GetTeachString()},682,preTime){}

    /// <summary>
    /// Returns false, holding the step, while RaceUI_ModeInfo.instance is null or its animation has
    /// not finished. Only after that does base.Update run.
    /// </summary>
    public override bool Update(float deltaTime)
    {
        if (RaceUI_ModeInfo.instance==null || !RaceUI_ModeInfo.instance.aninmationFinished)
            return false;

        return base.Update(deltaTime);
    }



    /// <summary>
    /// Static because it is evaluated as a base constructor argument, before the instance exists.
    /// Modes 0 to 5 each map to their own id, for example mode 3 gives 663; any other mode gives 0.
    /// </summary>
    static int GetTeachString()
    {
        switch (RaceManager.levelConfig.mode)
        {
            case 3: return 663;
            case 5: return 664;
            case 2: return 661;
            case 0: return 660;
            case 4: return 662;
            case 1: return 659;
        }
        return 0;
    }

    public override void Show()
    {
        tutorial.EnableScreenCollider(true,0);
        base.Show();
    }

    /// <summary>
    /// Requires RaceUI_ModeInfo.instance to be non-null here. Update only lets the step proceed
    /// once it exists.
    /// </summary>
    public override void Hide()
    {
        base.Hide();
        GameSettings.SetFirstRaceOfMode(RaceManager.levelConfig.mode, false);
        RaceUI_ModeInfo.instance.EnableSkipButton(true);
    }
}
