/*
 * Drives the NGUI race HUD on top of RaceUIBase: Awake wires the two on-screen turn buttons and
 * picks touch or tilt steering from GameSettings, and Setup then builds the mode-specific panel,
 * the minimap and the first HUD refresh. Each UpdateControls call feeds touches to the turn
 * buttons and copies the watched car's item stock progress and counts, speed, current lap time,
 * reset need and wrong-way state into the widgets. The turn-button callbacks write the inherited
 * carSteer and carDrift fields. The Fire methods either use stock for free or pay for the item,
 * suspending the race while a purchase dialog is open and resuming it from the success or failure
 * callback.
 */
using System.Collections;
using UnityEngine;

public class RaceUI_NGUI : RaceUIBase
{
    /// <summary>
    /// Local positions of the three item buttons while steering by touch; the sensor_ set below is
    /// used in tilt mode, where the turn buttons are hidden.
    /// </summary>
    public static readonly Vector3 input_position_super = new Vector3(-90f, 250f, 0f);

    public static readonly Vector3 input_position_nitro = new Vector3(-200f, 200f, 0f);

    public static readonly Vector3 input_position_magnent = new Vector3(-252f, 88f, 0f);

    public static readonly Vector3 sensor_position_super = new Vector3(-60f, 280f, 0f);

    public static readonly Vector3 sensor_position_nitro = new Vector3(-120f, 180f, 0f);

    public static readonly Vector3 sensor_position_magnent = new Vector3(-60f, 80f, 0f);

    private const float duration = 0.033f;

    /// <summary>
    /// Values stored in lastPressKey; a press handler ignores its button while the opposite key is
    /// recorded as held.
    /// </summary>
    private const int PRESSKEY_NONE = 0;

    private const int PRESSKEY_LEFT = 1;

    private const int PRESSKEY_RIGHT = 2;

    /// <summary>
    /// Tint applied to a turn arrow sprite while its button is held; releasing restores white.
    /// </summary>
    private static readonly Color pressColor = Color.yellow;

    public MiniMap map;

    public UISprite spriteSwitchInput;

    public UISprite spriteTurnLeft;

    public UISprite spriteTurnRight;

    public GameObject objWrongWay;

    public UISprite spriteGravityTip;

    public UISprite spriteVideoRec;

    public UISprite spriteSpeedNum1;

    public UISprite spriteSpeedNum2;

    public UISprite spriteSpeedNum3;

    public UILabel[] labelTimes;

    public GameObject infoPanel;

    public UILabel labelLap;

    public UILabel labelLapTotal;

    public UILabel labelPosition;

    public UILabel labelPositionTotal;

    public UISprite spriteRaceMode;

    public UILabel labelRaceMode;

    public UILabel labelRaceTip;

    public UILabel labelRaceLeftTime;

    public UISprite spriteLifeCount;

    public GameObject label10Sec;

    public ReadyGo spriteCountDown;

    public UISprite spriteShieldLevel;

    public UITexture texScreenBackground;

    public Transform transSuperProp;

    public UISprite spriteSuperBackground;

    public UISprite spriteSuperItem;

    public RaceUI_Num crashNum;

    public RaceUI_Num coinNum;

    public RaceUI_NumEx driftNum;

    public RaceUI_Button btnSwitchInput;

    public RaceUI_Button btnCamera;

    public RaceUI_Button btnPause;

    public RaceUI_Button btnResetCar;

    public RaceUI_ButtonX btnTurnLeft;

    public RaceUI_ButtonX btnTurnRight;

    public RaceUI_ItemProgress itemSuper;

    public RaceUI_ItemProgress itemNitro;

    public RaceUI_ItemProgress itemMagnet;

    public RaceUI_ItemProgress itemProp;

    public ScreenChange scrFlash;

    public RaceUI_Status labelStatus;

    private GameObject raceInfo;

    private TutorialController tutorial;

    public Transform panelRoot;

    public GameObject panelControl;

    public GameObject roadMap;

    private RaceUI_ButtonX[] buttons;

    /// <summary>
    /// One formatted time string per lap, indexed by the zero-based current lap and rewritten every
    /// UpdateControls call.
    /// </summary>
    private string[] formatedRecords = new string[RaceConst.MAX_CIRCLES];

    /// <summary>
    /// Seconds the watched car has continuously been driving in reverse; the wrong-way banner
    /// appears once this passes 2.
    /// </summary>
    private float showWrongWay;

    [HideInInspector]
    public RaceUI_Mode raceModeUI;

    /// <summary>
    /// Last digits shown on the three speed sprites, so sprite names are reassigned only when a
    /// digit changes.
    /// </summary>
    private int speedHundreds;

    private int speedTens;

    private int speedOnes;

    private bool isRecording;

    private int lastPressKey;

    /// <summary>
    /// Super-prop banner state: any value other than NONE makes the banner slide in and then shake;
    /// NONE slides it out.
    /// </summary>
    private RaceConst.RandomProperty current_super_prop = RaceConst.RandomProperty.NONE;

    /// <summary>
    /// Seconds left in the banner's slide, set to 0.25 by ShowSuperProp and counted down in
    /// UpdateControls.
    /// </summary>
    private float super_prop_move_time;

    /// <summary>
    /// Resting x of the banner, -100 scaled by the square of Constant.ratioWidth; stays 0 until the
    /// first ShowSuperProp.
    /// </summary>
    private float super_prop_left_space;

    /// <summary>
    /// Sign flips on each ShakeSuperProp call, so the banner background jitters between y = -5 and
    /// y = +5.
    /// </summary>
    private int shakeModifier = 5;

    /// <summary>
    /// Reused each frame; only x changes before it is assigned to transSuperProp.
    /// </summary>
    private Vector3 super_prop_position = new Vector3(-540f, 85f, 0f);

    private Vector3 super_prop_back = new Vector3(0f, 0f, 0f);

    /// <summary>
    /// Holds the crash total until the delayed PlaySoundKill shows it.
    /// </summary>
    private int tmpCrashTotal;

    /// <summary>
    /// Turn-button scales: full size at rest, 90% while pressed.
    /// </summary>
    private static readonly Vector3 hover = new Vector3(1f, 1f, 1f);

    private static readonly Vector3 pressed = new Vector3(0.9f, 0.9f, 0.9f);

    private static readonly Color color_super_magnet = new Color(1f, 0f, 0f, 1f);

    private static readonly Color color_super_nitro = new Color(1f, 0f, 1f, 1f);

    private static readonly Color color_super_boost = new Color(0f, 1f, 1f, 1f);

    private void Awake()
    {
        // Reports touches from several fingers, since UpdateControls passes every touch to both
        // turn buttons.
        Input.multiTouchEnabled = true;
        btnTurnLeft.Setup(TurnLeftPressedImp, TurnLeftReleaseImp);
        btnTurnRight.Setup(TurnRightPressedImp, TurnRightReleaseImp);
        buttons = new RaceUI_ButtonX[2] { btnTurnLeft, btnTurnRight };
        // ControlWay 1 selects touch buttons; any other value selects tilt steering.
        SwitchInputMode((GameSettings.ControlWay != 1) ? RaceUIBase.InputMode.SensorMode : RaceUIBase.InputMode.ScreenMode, true);
        if (!GameSettings.GravitySensorEnable)
        {
            btnSwitchInput.gameObject.SetActive(false);
        }

        itemNitro.SetEquipInfo(19);
        itemSuper.SetEquipInfo(20);
        itemMagnet.SetEquipInfo(21);

        // The guide level hides item counts, and the Fire methods there use items without any
        // payment.
        if (RaceConst.IsNewGuideLevel)
        {
            itemNitro.ShowCount(false);
            itemSuper.ShowCount(false);
            itemMagnet.ShowCount(false);
        }
    }

    public override void Setup(RaceManager mgr)
    {
        base.Setup(mgr);
        // Total lap count shown through a localized format string with the level's circle count.
        labelLapTotal.text = string.Format(i18n.GetString(257), RaceManager.levelConfig.circles + "  ");
        raceModeUI = RaceUI_Mode.CreateRaceMode(RaceManager.levelConfig.mode, this, raceManager, watchCar);
        map.Setup(mgr.Resource, mgr);
        // Runs one HUD refresh right away; it must come after raceModeUI is created because
        // UpdateControls calls raceModeUI.Update.
        UpdateControls();
        spriteVideoRec.cachedTransform.parent.gameObject.SetActive(GameSettings.EnableVideoRec);
    }

    public override void Reset()
    {
        base.Reset();
        // Back to lap 1: the first time label is highlighted yellow and the rest stay hidden until
        // NewLap activates them.
        labelLap.text = "1 /";
        labelTimes[0].color = Color.yellow;
        labelTimes[0].text = "1  00:00.00";
        speedHundreds = (speedTens = (speedOnes = 0));
        // All three speed sprites show 0, matching the cached digits just set to 0.
        spriteSpeedNum3.spriteName = (spriteSpeedNum2.spriteName = (spriteSpeedNum1.spriteName = RaceConst.spriteNums[0]));
        spriteCountDown.Hide();
        for (int i = 1; i < RaceConst.MAX_CIRCLES; i++)
        {
            labelTimes[i].cachedGameObject.SetActive(false);
        }

        raceModeUI.Reset();
        HideAchievement();
        ResetSuperProp();
        ResetRandomProperty();
        btnResetCar.SetActive(false);
        objWrongWay.SetActive(false);
        btnTurnLeft.Reset();
        btnTurnRight.Reset();
        itemProp.Reset();
        itemSuper.StopPingPong();
        itemNitro.StopPingPong();
        itemMagnet.StopPingPong();
        // A recording still running from the previous attempt is stopped.
        if (isRecording)
        {
            SetVideoRecorder(false);
        }
    }

    /// <summary>
    /// lap is the zero-based index of the lap just started; for lap = 1 the label reads "2 /",
    /// labelTimes[0] turns white and labelTimes[1] turns yellow and appears. lap must be at least
    /// 1.
    /// </summary>
    public override void NewLap(int lap)
    {
        labelLap.text = lap + 1 + " /";
        labelTimes[lap - 1].color = Color.white;
        labelTimes[lap].color = Color.yellow;
        labelTimes[lap].cachedGameObject.SetActive(true);
    }

    /// <summary>
    /// Reads watchCar.carSpeedKM truncated to an int; 187 gives hundreds 1, then num = 87, tens 8
    /// and ones 7. Each sprite changes only when its digit differs from the cached one.
    /// </summary>
    private void ShowSpeedNum(int speed)
    {
        int num = (int)watchCar.carSpeedKM;
        int digit = num / 100;

        if (digit != speedHundreds)
        {
            speedHundreds = digit;
            spriteSpeedNum1.spriteName = RaceConst.spriteNums[speedHundreds];
        }

        num %= 100;
        digit = num / 10;
        if (digit != this.speedTens)
        {
            this.speedTens = digit;
            spriteSpeedNum2.spriteName = RaceConst.spriteNums[num / 10];
        }

        digit = num % 10;
        if (digit != speedOnes)
        {
            speedOnes = digit;
            spriteSpeedNum3.spriteName = RaceConst.spriteNums[speedOnes];
        }
    }

    private void ResetRandomProperty()
    {
        // -1 marks the random-item slot as empty.
        itemProp.CurrentItem = -1;
        itemProp.ItemProgress = 0f;
    }

    protected override void UpdateControls()
    {
        // Each turn button receives every touch with its finger id, phase and position.
        if (inputMode == RaceUIBase.InputMode.ScreenMode)
        {
            Touch[] touches = Input.touches;
            for (int i = 0; i < touches.Length; i++)
            {
                int fingerId = touches[i].fingerId;
                btnTurnLeft.TestTouch(fingerId, touches[i].phase, touches[i].position);
                btnTurnRight.TestTouch(fingerId, touches[i].phase, touches[i].position);
            }
        }

        // Stock progress drives the item buttons; the Fire and Hili methods treat any progress
        // above 0 as still cooling down.
        itemNitro.ItemProgress = watchCar.stockNitro.GetProgress();
        itemNitro.ItemCount = watchCar.stockNitro.count;
        itemSuper.ItemProgress = watchCar.stockSuper.GetProgress();
        itemSuper.ItemCount = watchCar.stockSuper.count;
        itemMagnet.ItemProgress = watchCar.stockMagnet.GetProgress();
        itemMagnet.ItemCount = watchCar.stockMagnet.count;
        float deltaTime = Time.deltaTime;
        if (watchCar.currentProperty != null)
        {
            itemProp.CurrentItem = (int)watchCar.currentProperty.type;
            itemProp.ItemProgress = watchCar.currentProperty.GetProgress();
        }
        else
        {
            itemProp.CurrentItem = -1;
            itemProp.ItemProgress = 0f;
        }

        ShowSpeedNum((int)watchCar.carSpeedKM);
        RaceRegister register = watchCar.register;
        int lap = register.currentLap;
        // The lap time in seconds is scaled to hundredths, so 63.456 becomes 6345, and is passed
        // with the one-based lap number.
        formatedRecords[lap] = RaceUIBase.FormatSeconds(lap + 1, (int)(register.timeRecords[lap] * 100f));
        labelTimes[lap].text = formatedRecords[lap];
        raceModeUI.Update(deltaTime);
        // The reset button appears only after NeedReset has held for more than 2 seconds in a row;
        // one frame without it restarts the count.
        if (watchCar.NeedReset())
        {
            showReset += deltaTime;
        }
        else
        {
            showReset = 0f;
        }

        btnResetCar.SetActive(showReset > 2f);
        if (watchCar.register.reverse)
        {
            showWrongWay += deltaTime;
        }
        else
        {
            showWrongWay = 0f;
        }

        // SetActive is called only when the banner's visibility actually changes.
        if (showWrongWay > 2f)
        {
            if (!objWrongWay.activeSelf)
            {
                objWrongWay.SetActive(true);
            }
        }
        else if (objWrongWay.activeSelf)
        {
            objWrongWay.SetActive(false);
        }

        // While slide time remains, the banner moves and the timer is reduced after the move. Once
        // the timer has run out and a prop is still shown, the background shakes every frame and
        // the time is pinned to 0, so the banner rests exactly at super_prop_left_space.
        if (super_prop_move_time > 0f)
        {
            UpdateSuperProp();
            super_prop_move_time -= deltaTime;
        }
        else if (current_super_prop != RaceConst.RandomProperty.NONE)
        {
            ShakeSuperProp();
            super_prop_move_time = 0f;
            UpdateSuperProp();
        }
    }

    public void EatARandomProp()
    {
        itemProp.EatARandomgProp();
    }

    protected override void ShowInputScreen()
    {
        // The switch button shows the gravity icon, the mode it would switch to, and is shown only
        // if the gravity sensor is enabled.
        spriteSwitchInput.spriteName = "btn_gravity";
        btnSwitchInput.gameObject.SetActive(GameSettings.GravitySensorEnable);
        btnTurnLeft.SetActive(true);
        btnTurnRight.SetActive(true);

        itemNitro.transform.localPosition = input_position_nitro;
        itemSuper.transform.localPosition = input_position_super;
        itemMagnet.transform.localPosition = input_position_magnent;
    }

    protected override void ShowInputSensor()
    {
        spriteSwitchInput.spriteName = "btn_key";
        btnSwitchInput.gameObject.SetActive(GameSettings.GravitySensorEnable);
        btnTurnLeft.SetActive(false);
        btnTurnRight.SetActive(false);

        itemNitro.transform.localPosition = sensor_position_nitro;
        itemSuper.transform.localPosition = sensor_position_super;
        itemMagnet.transform.localPosition = sensor_position_magnent;
    }

    public override void ShowCountDown(int num)
    {
        base.ShowCountDown(num);
        // Countdown 3 brings back the controls, road map and HUD that ShowRaceInfo hid, and turns
        // off the blur it turned on.
        if (num == 3)
        {
            panelControl.SetActive(true);
            roadMap.SetActive(true);
            base.gameObject.SetActive(true);
            raceManager.carCamera.EnableBlurEffect(false);
        }

        spriteCountDown.ShowNum(num);
        // At 0 the last countdown image stays up for one second before HideGo hides it.
        if (num == 0)
        {
            StartCoroutine(HideGo());
        }
    }

    private IEnumerator HideGo()
    {
        yield return new WaitForSeconds(1f);
        spriteCountDown.Hide();
    }

    public override void ShowRacingWindow(bool showGo)
    {
        if (!base.gameObject.activeSelf)
        {
            base.gameObject.SetActive(true);
        }

        // Without the Go image, any countdown sprite still on screen is hidden at once.
        if (!showGo)
        {
            spriteCountDown.Hide();
        }

        base.ShowRacingWindow(showGo);
    }

    public override void HideRacingWindow()
    {
        base.gameObject.SetActive(false);
    }

    public override void ShowFinishedWindow()
    {
        // A running recording is stopped before the finish window opens.
        if (isRecording)
        {
            SetVideoRecorder(false);
        }

        base.ShowFinishedWindow();
    }

    public void OnRecordButtonClicked()
    {
        SetVideoRecorder(!isRecording);
    }

    public void SetVideoRecorder(bool start)
    {
        isRecording = start;
        if (start)
        {
            PlaySDK.StartRecording();
            // The sprite names the action the button will take next: "stop" while recording,
            // "start" otherwise.
            spriteVideoRec.spriteName = "stop";
        }
        else
        {
            PlaySDK.StopRecording();
            spriteVideoRec.spriteName = "start";
        }
    }

    public void SwitchInputImp()
    {
        if (inputMode == RaceUIBase.InputMode.ScreenMode)
        {
            SwitchInputSensor();
            // The tilt hint is shown only after switching to tilt steering.
            spriteGravityTip.cachedGameObject.SetActive(true);
        }
        else
        {
            SwitchInputScreen();
            spriteGravityTip.cachedGameObject.SetActive(false);
        }
    }

    private void TurnLeftPressedImp(RaceUI_ButtonX btn)
    {
        if (lastPressKey != PRESSKEY_RIGHT)
        {
            // Steering grows with the square of three times the hold time and is negated for left;
            // a hold of 0.2 s gives 0.6, so carSteer = -0.36. Drift starts once the hold exceeds
            // DRIFT_SCR_INPUT_TRIGGER_TIME.
            carSteer = btn.presstime * 3f;
            carSteer *= -carSteer;
            carDrift = btn.presstime > RaceConst.DRIFT_SCR_INPUT_TRIGGER_TIME;
        }
    }

    private void TurnLeftReleaseImp(RaceUI_ButtonX btn, bool press)
    {
        // press true is the press-down edge, which tints, shrinks and records the key. Otherwise
        // the release restores the button, clears drift and resets the right button's press time;
        // carSteer is not zeroed here.
        if (press)
        {
            spriteTurnLeft.color = pressColor;
            lastPressKey = PRESSKEY_LEFT;
            btn.target.localScale = pressed;
            return;
        }

        spriteTurnLeft.color = Color.white;
        lastPressKey = PRESSKEY_NONE;
        carDrift = false;
        btnTurnRight.ResetPressTime();
        btn.target.localScale = hover;
    }

    private void TurnRightPressedImp(RaceUI_ButtonX btn)
    {
        if (lastPressKey != PRESSKEY_LEFT)
        {
            carSteer = btn.presstime * 3f;
            // Same ramp as the left button but positive: 0.2 s gives +0.36.
            carSteer *= carSteer;
            carDrift = btn.presstime > RaceConst.DRIFT_SCR_INPUT_TRIGGER_TIME;
        }
    }

    private void TurnRightReleaseImp(RaceUI_ButtonX btn, bool press)
    {
        if (press)
        {
            spriteTurnRight.color = pressColor;
            lastPressKey = PRESSKEY_RIGHT;
            btn.target.localScale = pressed;
            return;
        }

        spriteTurnRight.color = Color.white;
        lastPressKey = PRESSKEY_NONE;
        carDrift = false;
        btnTurnLeft.ResetPressTime();
        btn.target.localScale = hover;
    }

    public override void ShowHelp()
    {
        if (RaceConst.IsNewGuideLevel)
        {
            // The guide level forces touch steering and, after StopHelp has cleared any old
            // tutorial, always creates a fresh NewerTutorial panel.
            if (InputMode.ScreenMode != inputMode)
            {
                SwitchInputScreen();
            }

            StopHelp();

            if (tutorial == null)
            {
                GameObject tutorialPanel = ShowPanel(Resources.Load("Prefab/Race/_RaceTutorial") as GameObject);
                tutorial = tutorialPanel.AddComponent<NewerTutorial>();
                tutorial.ShowHelp(this);
            }
        }
        else if (GameSettings.GetFirstRaceOfMode(RaceManager.levelConfig.mode) && tutorial == null)
        {
            // In other levels the first-race tutorial appears only for the first race of the mode,
            // and only if no tutorial panel exists.
            GameObject tutorialPanel = ShowPanel(Resources.Load("Prefab/Race/_RaceTutorial") as GameObject);
            tutorial = tutorialPanel.AddComponent<First_Tutorial>();
            tutorial.ShowHelp(this);
        }
    }

    private GameObject ShowPanel(GameObject prefab)
    {
        GameObject gameObject = Object.Instantiate(prefab) as GameObject;
        // Setting parent keeps the world transform, so the local scale is reset to one afterwards.
        gameObject.transform.parent = panelRoot;
        gameObject.transform.localScale = Vector3.one;
        return gameObject;
    }

    public override void StopHelp()
    {
        if (tutorial != null)
        {
            // Destroys the whole tutorial panel, not just the component, and clears the reference
            // so ShowHelp can create a new one.
            Object.Destroy(tutorial.gameObject);
            tutorial = null;
        }
    }

    public override void SuspendHelp()
    {
        if (tutorial != null)
        {
            tutorial.Suspend();
        }
    }

    public override void ContinueHelp()
    {
        if (tutorial != null)
        {
            tutorial.Continue();
        }
    }

    public void EnableSwitchInputButton(bool enable)
    {
        btnSwitchInput.gameObject.SetActive(enable);
    }

    public override void NextCheckPoint(bool newLap)
    {
        raceModeUI.NextCheckPoint(newLap);
    }

    public override void ShowDangrous(bool show)
    {
        // The shield sprite follows show; the looping danger sound is started when shown and is
        // not stopped here.
        spriteShieldLevel.gameObject.SetActive(show);
        if (show)
        {
            raceManager.sound.PlayToolSound(SoundController.SoundType.AUDIO_DANGROUSLOOP);
        }
    }

    public override void ShowSuperProp(RaceConst.RandomProperty prop)
    {
        current_super_prop = prop;
        super_prop_move_time = 0.25f;
        // With Constant.ratioWidth 1 the banner rests at x = -100.
        super_prop_left_space = -100f * Constant.ratioWidth * Constant.ratioWidth;
        switch (prop)
        {
            case RaceConst.RandomProperty.MANGENT:
                spriteSuperItem.spriteName = "efx_superMagnet";
                spriteSuperBackground.color = color_super_magnet;
                break;
            case RaceConst.RandomProperty.NITRO:
                spriteSuperItem.spriteName = "efx_superN2o";
                spriteSuperBackground.color = color_super_nitro;
                break;
            case RaceConst.RandomProperty.POWER:
                spriteSuperItem.spriteName = "efx_superDash";
                spriteSuperBackground.color = color_super_boost;
                break;
        }
    }

    private void UpdateSuperProp()
    {
        if (current_super_prop != RaceConst.RandomProperty.NONE)
        {
            // While a prop is set, x runs from left_space - 500 at t = 0.25 to left_space at t =
            // 0. With NONE, the same 0.25 s carries it from left_space back out to left_space -
            // 500.
            super_prop_position.x = super_prop_left_space - 500f * super_prop_move_time * 4f;
        }
        else
        {
            super_prop_position.x = super_prop_left_space + 500f * (super_prop_move_time * 4f - 1f);
        }

        transSuperProp.localPosition = super_prop_position;
    }

    private void ShakeSuperProp()
    {
        shakeModifier = -shakeModifier;
        super_prop_back.y = shakeModifier;
        spriteSuperBackground.cachedTransform.localPosition = super_prop_back;
    }

    private void ResetSuperProp()
    {
        // With NONE and zero time the banner is parked at left_space - 500.
        current_super_prop = RaceConst.RandomProperty.NONE;
        super_prop_move_time = 0f;
        UpdateSuperProp();
    }

    public override void ShowCoinNum(int total)
    {
        if (RaceManager.levelConfig.mode == 3)
        {
            coinNum.Show(total, true);
        }
    }

    public override void ShowCrashNum(int total)
    {
        if (RaceManager.levelConfig.mode == 2)
        {
            tmpCrashTotal = total;
            // The count is shown half a second later together with the kill sound. Invoke does not
            // cancel earlier calls, so every call plays the sound and each one shows the latest
            // stored total.
            Invoke("PlaySoundKill", 0.5f);
        }
    }

    protected void PlaySoundKill()
    {
        crashNum.Show(tmpCrashTotal, true);
        raceManager.sound.PlayToolSound(SoundController.SoundType.AUDIO_MODEIMPACTKILL);
    }

    public override void ShowDriftNum(int total, int factor)
    {
        if (RaceManager.levelConfig.mode == 5)
        {
            driftNum.Show(total, false);
            // The multiplier is shown only when it is above 1.
            if (factor > 1)
            {
                driftNum.ShowFactor(factor);
            }
        }
    }

    public override void HideDriftNum(UIEventListener.FloatDelegate callback, int reason, int score)
    {
        if (RaceManager.levelConfig.mode == 5)
        {
            driftNum.AddScore(callback, reason, score);
            // For reason 0, a score of 300 or more and a score of 100–299 each show their own
            // message, and less than 100 shows none. Any other reason shows a message from 50
            // upward.
            if (reason == 0)
            {
                if (score >= 300)
                {
                    ShowStatusText(i18n.GetString(239));
                }
                else if (score >= 100)
                {
                    ShowStatusText(i18n.GetString(238));
                }
            }
            else if (score >= 50)
            {
                ShowStatusText(i18n.GetString(237));
            }
        }
    }

    private void HideAchievement()
    {
        coinNum.Hide();
        crashNum.Hide();
        driftNum.Hide();
    }

    public override RaceUI_ModeInfo ShowRaceInfo()
    {
        // Controls and road map stay hidden until ShowCountDown(3). The mode-info panel and blur
        // are added only when NeedShowModeInfo is true and no panel exists yet.
        roadMap.SetActive(false);
        panelControl.SetActive(false);
        base.gameObject.SetActive(true);
        if (RaceUI_ModeInfo.NeedShowModeInfo() && raceInfo == null)
        {
            raceInfo = ShowPanel(Resources.Load("Prefab/Race/_RaceModeInfo") as GameObject);
            raceManager.carCamera.EnableBlurEffect(true);
        }

        ShowHelp();
        // Returns null when no mode-info panel is open.
        return raceInfo != null ? raceInfo.GetComponent<RaceUI_ModeInfo>() : null;
    }

    public override void HideRaceInfo()
    {
        if (raceInfo != null)
        {
            // DestroyImmediate removes the panel within the same frame.
            Object.DestroyImmediate(raceInfo);
            raceInfo = null;
        }
    }

    public override void NitroFire()
    {
        // Ignored unless racing and the nitro cooldown has finished.
        if (raceManager.Status != RaceStatus.Racing || itemNitro.ItemProgress > 0f)
        {
            return;
        }

        if (RaceConst.IsNewGuideLevel || GameSettings.UseN2O())
        {
            watchCar.stockNitro.FireProp();
        }
        else
        {
            // 8 is the i18n id of the item name shown in the purchase dialog.
            PayForProp(8, itemNitro.GetBuyInfo(), BuyNitroSuccess, BuyFailed);
        }
    }

    private void BuyNitroSuccess(string msg)
    {
        // Resumes the race that PayForProp suspended; it is also reached when the price was
        // deducted directly, without a suspend. The stock count is set to the purchased quantity
        // before firing, and an analytics event is logged with the level id.
        raceManager.Continue();
        watchCar.StockNitroCount = itemNitro.GetBuyInfo().Item;
        watchCar.stockNitro.FireProp();
        UMengConstant.OnEvent("Exchange", string.Format("Race_N2_{0}", Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().Id)));
    }

    private void BuyFailed(GameObject go)
    {
        raceManager.Continue();
    }

    public override void SuperFire()
    {
        if (raceManager.Status != RaceStatus.Racing || itemSuper.ItemProgress > 0f)
        {
            return;
        }

        if (RaceConst.IsNewGuideLevel || GameSettings.UseDash())
        {
            watchCar.stockSuper.FireProp();
            return;
        }

        PayForProp(9, itemSuper.GetBuyInfo(), BuySuperSuccess, BuyFailed);
        
    }

    private void BuySuperSuccess(string msg)
    {
        raceManager.Continue();
        watchCar.StockSuperCount = itemSuper.GetBuyInfo().Item;
        watchCar.stockSuper.FireProp();
        UMengConstant.OnEvent("Exchange", string.Format("Race_Spurt_{0}", Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().Id)));
    }

    public override void MagnetFire()
    {
        if (raceManager.Status != RaceStatus.Racing || itemMagnet.ItemProgress > 0f)
        {
            return;
        }

        if (RaceConst.IsNewGuideLevel || GameSettings.UseMagnet())
        {
            watchCar.stockMagnet.FireProp();
        }
        else
        {
            PayForProp(10, itemMagnet.GetBuyInfo(), BuyMagnentSuccess, BuyFailed);
        }
    }

    private void BuyMagnentSuccess(string msg)
    {
        raceManager.Continue();
        watchCar.StockMagnentCount = itemMagnet.GetBuyInfo().Item;
        watchCar.stockMagnet.FireProp();
        UMengConstant.OnEvent("Exchange", string.Format("Race_Magnet_{0}", Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().Id)));
    }

    /// <summary>
    /// Compares the currency type with the DIA enum name to choose the diamond or coin balance. If
    /// the deduction succeeds, buySuccess runs at once and true is returned. Otherwise the race is
    /// suspended and BuyInfoModel.Buy opens a purchase dialog that calls buySuccess or buyFailed
    /// later, and false is returned.
    /// </summary>
    private bool PayForProp(int itemName, BuyInfo buyinfo, Constant.VoidStringDelegate buySuccess, UIEventListener.VoidDelegate buyFailed)
    {
        if (buyinfo.TypeCurrency.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
        {
            if (GameSettings.SubCountDiamond((int)buyinfo.Currency))
            {
                buySuccess(null);
                return true;
            }
        }
        else if (GameSettings.SubCountCoin((int)buyinfo.Currency))
        {
            buySuccess(null);
            return true;
        }

        raceManager.Suspend();
        BuyInfoModel.Buy(buyinfo, i18n.GetString(itemName), this, buySuccess, buyFailed);
        return false;
    }

    public override void FlashScreen()
    {
        scrFlash.ShowScreenFlash();
    }

    public override void ShowStatusText(string text)
    {
        labelStatus.ShowText(text);
    }

    public void HiliProptypeNitro()
    {
        // Pulses the nitro button only in modes 0 and 1, and only when it is ready to fire.
        if (RaceManager.levelConfig.mode != 1 && RaceManager.levelConfig.mode != 0)
        {
            return;
        }

        if (raceManager.Status != RaceStatus.Racing || itemNitro == null || itemNitro.ItemProgress > 0f)
        {
            //nitro没有冷却完毕
            return;
        }

        itemNitro.PingPong();
    }

    public void HiliProptypeSuper()
    {
        // Pulses the super button only in modes 2 and 4, and only when it is ready to fire.
        if (RaceManager.levelConfig.mode != 2 && RaceManager.levelConfig.mode != 4)
        {
            return;
        }

        if (raceManager.Status != RaceStatus.Racing || itemSuper == null || itemSuper.ItemProgress > 0f)
        {
            return;
        }

        itemSuper.PingPong();
    }

    public void HiliProptypeMagnent()
    {
        // Pulses the magnet button only in mode 3, and only when it is ready to fire.
        if (RaceManager.levelConfig.mode != 3)
        {
            return;
        }

        if (raceManager.Status != RaceStatus.Racing || itemMagnet == null || itemMagnet.ItemProgress > 0f)
        {
            return;
        }

        itemMagnet.PingPong();
    }
}
