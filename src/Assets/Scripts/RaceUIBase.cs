/*
 * Shared base for the race HUD, which also serves as the player's input source. Subclasses draw
 * the windows and input widgets; this class turns tilt into steer and drift values, manages the
 * pause, result and settings windows, and forwards button actions to the RaceManager. Setup must
 * run first, because Update and most actions go through raceManager. Application-pause and Escape
 * requests are only flagged and carried out on the next Update. Input is computed only while the
 * status is Ready or Racing.
 */
using System.Collections.Generic;
using System;
using System.Text;
using UnityEngine;

public abstract class RaceUIBase : AbstractController, ItemSettingWidget.SettingChangedListener, RaceUI, UserControlInput {
	public enum InputMode {
		ScreenMode,
		SensorMode
	}

	public enum HelpStep{
		HelpAccel, HelpTurn, HelpBrake, HelpNitro, HelpInput,
	}
	public GameObject viewFinishedStatus;
	
	protected RaceManager raceManager;
	protected WMCar watchCar;
	/// <summary>
	/// Set by OnApplicationPause or by Escape; the next Update clears it and pauses the race
	/// instead of reading input.
	/// </summary>
	protected bool applicationPaused;
	
	protected RaceUIBase.InputMode inputMode = RaceUIBase.InputMode.ScreenMode;
	
	protected bool brakeKey;
	protected bool accelKey;
	protected bool handBrake;
	
	protected float carSteer = 0;
	protected bool carNitro = false;
	protected bool carDrift = false;
	
	protected int countDownNum = 0;
	
	//view for showing item settings.
	private OptionController optionController;
	
	private AbstractController pauseController;
	private AbstractController resultController;
	private GameObject finishedView;
	
	protected float showReset = 0;
	
	private GameObject viewGuidEnd;
	
	private float steerTime = 0;
	private float saveSteer = 0;
	
	protected abstract void ShowInputScreen ();

	protected abstract void ShowInputSensor ();

	protected RaceUIBase () {
	}

	public abstract void ShowHelp ();

	public abstract void StopHelp ();

	public abstract void SuspendHelp ();

	public abstract void ContinueHelp ();

	public abstract void NewLap (int lap);

	public abstract void HideRacingWindow ();

	public abstract void NitroFire ();

	public abstract void SuperFire ();

	public abstract void MagnetFire ();

	public abstract void NextCheckPoint (bool newLap);

	public abstract void ShowDangrous (bool show);

	public abstract void ShowSuperProp (RaceConst.RandomProperty prop);

	public abstract void ShowCoinNum (int total);

	public abstract void ShowCrashNum (int total);

	public abstract void ShowDriftNum (int total, int factor);

	public abstract void HideDriftNum (UIEventListener.FloatDelegate callback,int reason, int score);
	
	public abstract RaceUI_ModeInfo ShowRaceInfo ();

	public abstract void HideRaceInfo ();

	public abstract void FlashScreen ();

	public abstract void ShowStatusText (string text);

	private static StringBuilder tempStr = new StringBuilder();
	protected virtual void UpdateControls() {}

	public override void Update()
	{
		if (applicationPaused)
		{
			applicationPaused = false;
			raceManager.Pause();
			return;
		}

		if (raceManager.Status != RaceStatus.Racing && raceManager.Status != RaceStatus.Ready) {
			return;
		}
		
		// Each frame starts from accelerating with no braking. Screen mode zeroes steering here,
		// and subclasses can override UpdateControls to change these values.
		accelKey = true;
		brakeKey = false;
		handBrake = false;
		if (inputMode == RaceUIBase.InputMode.SensorMode) {
			InputSensor ();
		} else {
			carSteer=0;
		}
		
		UpdateControls();

		if (Input.GetKeyUp(KeyCode.Escape))
		{
			applicationPaused = true;
		}
	}

	void OnApplicationPause() {
		// Only Idle, Ready and Racing arm the pause, and only when the manager is not suspended.
		// Input is cleared in every case.
		switch (raceManager.Status) {
		case RaceStatus.Idle:
		case RaceStatus.Ready:
		case RaceStatus.Racing:
			if(!raceManager.IsSuspended())
			{
				applicationPaused = true;
				raceManager.sound.OnPauseGame();
				raceManager.sound.StopBackgroundMusic();
			}
			break;
		}
		Reset ();
	}

	protected void SwitchInputMode(RaceUIBase.InputMode mode, bool force) {
		// Switching to the current mode is ignored unless force is set, which lets a caller redraw
		// the current input widgets.
		if (!force && mode == inputMode) {
			return;
		}
		inputMode = mode;
		
		if (mode == RaceUIBase.InputMode.ScreenMode) {
			ShowInputScreen();
		}
		else
		{
			ShowInputSensor();
		}
		if(raceManager!=null && raceManager.Status == RaceStatus.Racing)
		{
			UMengConstant.CheckFirstSwitchControl();
		}
	}
	
	public void ResetCar()
	{
		watchCar.RecoverFromCrashed();
	}
	
	public void PauseRace() {
		UMengConstant.CheckFirstPause();
		raceManager.Pause ();
		PlatformUtil.Instance.Pay_OnGamePause();
	}

	public void OnSettingBack () {
		HideSettingWindow ();
		ShowPauseWindow ();
	}

	public void OnSettingChanged (string key, int val) {
		Debug.Log ("OnSettingChanged:" + key + "=" + val);
		// Only drive_view has an effect here; it passes val == 1 to SetCameraView.
		if (key.Equals ("control_way")) {
			if (val == 1) {
			}
		} else {
						if (key.Equals ("music_switch")) {
						} else if (key.Equals ("sound_switch")) {
						} else if (key.Equals ("drive_view")) {
								raceManager.SetCameraView (val == 1);
						}
				}
	}

	
	public void SwitchCameraView() {
		raceManager.SwitchCameraView ();
		if(raceManager.Status == RaceStatus.Racing) {
			UMengConstant.CheckFirstSwitchView();
		}
	}
	
	public void SwitchInputScreen() {
		GameSettings.ControlWay = 1;
		SwitchInputMode(RaceUIBase.InputMode.ScreenMode, false);			
	}
	
	public void SwitchInputSensor() {
		GameSettings.ControlWay = 0;
		SwitchInputMode(RaceUIBase.InputMode.SensorMode, false);			
	}
	
	public void SoftBrake() {
		brakeKey = true;
	}
	
	/// <summary>
	/// watchCar is fetched once here; ResetCar and RacerCar rely on it.
	/// </summary>
	public virtual void Setup(RaceManager mgr) {
		raceManager = mgr;
		watchCar = raceManager.GetWatchCar();
	}

	/// <summary>
	/// Clears every input flag and the steering; it runs on application pause and on restart.
	/// </summary>
	public virtual void Reset() {
		brakeKey = false;
		accelKey = false;
		handBrake = false;
		carSteer = 0;
		carNitro = false;
		carDrift = false;
	}

	public void ContinueRace() {
		HidePauseWindow();
		raceManager.Resume();
	}
	
	public void RestartRace(){
		HidePauseWindow();
		Reset();
		raceManager.RestartGame();
	}

	public virtual void ShowCountDown(int num) {
		countDownNum =num;
	}

	public void ShowSettingWindow()
	{
		if (null == optionController)
		{
			// Created once, on top of the pause window. OnSettingBack removes it and reopens the
			// pause window, which does nothing if that window still exists.
			optionController = OptionController.Create(pauseController, 0, null);
			OptionController.SetSettingListener(this);
		}
	}
	
	public void HideSettingWindow()
	{
		if (null != optionController)
		{
			optionController.Remove();
			optionController = null;
		}
	}
	
	public virtual void ShowRacingWindow(bool showGo) {
		// ControlWay 1 means screen input and any other value means sensor input, matching
		// SwitchInputScreen and SwitchInputSensor.
		InputMode m = GameSettings.ControlWay == 1 ? RaceUIBase.InputMode.ScreenMode : RaceUIBase.InputMode.SensorMode;
		if (this.inputMode != m) {
			SwitchInputMode (m, false);
		}
	}

	public void ShowPauseWindow () {
		if (pauseController == null) {
			pauseController = PauseController.Create ();
		}
	}

	public void HidePauseWindow () {
		if (pauseController != null) {
			pauseController.Remove ();
			pauseController = null;
		}
	}
	
	public virtual void ShowFinishedWindow()
	{
		// On guide levels the guide-end view comes first; its callback, OnViewGuidEnd, destroys it
		// and then shows the result.
		if (RaceConst.IsNewGuideLevel) {
			viewGuidEnd = ViewGuidEnd.Create(OnViewGuidEnd);
		}else {
			ShowViewResult ();
		}
	}

	private void ShowViewResult()
	{
		if(raceManager.finishedStatus != RaceManager.FinishedStatus.None)
		{
			finishedView = Instantiate (viewFinishedStatus) as GameObject;
			FinishedUI ui = finishedView.GetComponent<FinishedUI>();
			ui.Show(raceManager.finishedStatus);

			// Invoke finds the method by name, so ShowFinishedWindowImp must keep its name. The
			// 2-second delay keeps the finish banner on screen before results replace it; without
			// a banner, results follow after 1 second.
			Invoke("ShowFinishedWindowImp", 2.0f);
		}else {
			Invoke("ShowFinishedWindowImp", 1.0f);
		}
	}

	private void OnViewGuidEnd(GameObject go)
	{
		Destroy(viewGuidEnd);
		ShowViewResult();
	}

	public void ShowFinishedWindowImp()
	{
		if (finishedView != null)
		{
			Destroy(finishedView);
			finishedView = null;
		}
		// Results are created only once; HideFinishedWindow clears the field so they can be shown
		// again.
		if (resultController == null) {
			resultController = ResultController.Create(raceManager.registers);
		}
	}
	
	public void HideFinishedWindow() {
		if (resultController != null) {
			resultController.Remove ();
			resultController = null;
		}
	}
	
	private void InputEditor()
	{
		brakeKey = (handBrake = false);
		carSteer = Input.GetAxis("Horizontal");
		carSteer *= Mathf.Abs(carSteer);
		if (carSteer == 0f) {
			steerTime = 0f;
			carDrift = false;
		}
		else {
			steerTime += Time.deltaTime;
			carDrift = steerTime > RaceConst.DRIFT_SCR_INPUT_TRIGGER_TIME;
		}
		
		if (Input.GetKeyDown(KeyCode.N)) {
			NitroFire();
		}
		
		if (Input.GetKeyDown(KeyCode.B)) {
			SuperFire();
		}
		
		if(Input.GetKeyDown(KeyCode.M))
		{
			MagnetFire();
		}
		
		if(Input.GetKeyDown(KeyCode.C))
		{
			SwitchCameraView();
		}
		
		if(Input.GetKeyDown(KeyCode.P)){
			PauseRace();
		}
		
		if (Input.GetKeyUp(KeyCode.R)) {
			ResetCar();
		}
		
		if (Input.GetKeyUp(KeyCode.G)) {
			watchCar.FixupARandomProperty(1);
		}
		if (Input.GetKeyDown(KeyCode.I)) {
			SwitchInputMode(inputMode==InputMode.ScreenMode?InputMode.SensorMode:InputMode.ScreenMode, false);
		}
		if (Input.GetKeyUp(KeyCode.O)) {
			watchCar.SetCrashPower(3);
		}
	}
	
	private void InputSensor()
	{
		float sensor=Input.acceleration.x;
		// Cubing keeps the tilt's sign and damps small tilts: x = 0.5 gives 1.0, and x = 0.3 gives
		// about 0.22. Drift turns on only after steer beyond 0.9 is held longer than
		// RaceConst.DRIFT_SENSOR_INPUT_TRIGGER_TIME; dropping back below resets the timer.
		carSteer = sensor*sensor*sensor*8;
		if (Mathf.Abs(carSteer) > 0.9f) {
			steerTime += Time.deltaTime;
			carDrift = steerTime > RaceConst.DRIFT_SENSOR_INPUT_TRIGGER_TIME;
		} else {
			steerTime = 0;
			carDrift = false;
		}	
	}

	public bool BrakeKey {
		get {
			return brakeKey;
		}
	}

	public bool HandBrake {
		get {
			return handBrake;
		}
	}

	public bool AccelKey {
		get {
			return accelKey;
		}
	}

	public float CarSteer {
		get {
			return carSteer;
		}
	}

	public bool CarNitro {
		get {
			return carNitro;
		}
	}

	public bool CarDrift {
		get {
			return carDrift;
		}
	}

	/// <summary>
	/// Formats hundredths of a second as mm:ss.hh. It is prefixed by the index and three spaces
	/// when i is 0 or more, and by a minus sign for negative input. Example: i = 1 and sec100 =
	/// 12345 give m 2, s 3 and hundredths 45, so "1   02:03.45". Minutes above 99 print in full.
	/// The shared builder is cleared first.
	/// </summary>
	public static string FormatSeconds(int i, int sec100)
	{
		tempStr.Remove (0, tempStr.Length);

		if (i >= 0) {
			tempStr.Append (i);
			tempStr.Append ("   ");
		}
		if (sec100 < 0) {
			tempStr.Append ("-");
			sec100 = -sec100;
		}
		int m = sec100 / 6000;
		int s = (sec100 - m*6000) / 100;
		int ms = sec100 % 100;
		if (m > 9) {
			tempStr.Append(m);
		}else {
			tempStr.Append("0");
			tempStr.Append(m);
		}
		tempStr.Append (":");
		if (s > 9) {
			tempStr.Append(s);
		}else {
			tempStr.Append("0");
			tempStr.Append(s);
		}
		tempStr.Append (".");
		if (ms > 9) {
			tempStr.Append(ms);
		}else {
			tempStr.Append("0");
			tempStr.Append(ms);
		}
		return tempStr.ToString();
	}

	public WMCar RacerCar {
		get {
			return watchCar;
		}
	}
	
	public RaceUIBase.InputMode GetInputMode()
	{
		return inputMode;
	}
}
