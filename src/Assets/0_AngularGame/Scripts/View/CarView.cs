/*
 * Drives the car selection screen: Awake fills the progress bars, class tabs and button labels and
 * takes the static entry mode, then Start wires the delegate fields into the buttons, applies any
 * car limit of the selected level and picks startup behavior by entry mode. UpdateCarInfo, also
 * the tab callback, redraws the model, name, score, stat bars, tab selection and buy or continue
 * buttons for the selected car. The Show4 and Hide4 pairs switch sub-views by moving panels
 * through their SwitchWidget positions and setting the matching flag. SetNeededController and the
 * delegate fields must be set before Start, because Start copies the delegate values and later
 * steps call commonController.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using static GameData;

public class CarView : AbstractView {

	/// <summary>
	/// Pixel width that a stat bar would have for the game-wide full value; UpdateCarPerformance
	/// scales each car's bar against it.
	/// </summary>
	private const int PROGRESS_WIDTH = 160;
	/// <summary>
	/// Gap between crash segments, passed to progressCrash.ResetLayout.
	/// </summary>
	private const int PROGRESS_SPACE = 2;
	
	//controller参考
	private CommonController commonController;
	
	/// <summary>
	/// Set from outside through ObjCarUpgrade and ObjCarEquip; Show4Battle needs objCarEquip to
	/// carry a CarEquipView.
	/// </summary>
	private GameObject objCarUpgrade;
	private GameObject objCarEquip;
	
	/////////////////////////////////////////////////////////////////////////////

	public CarShowWidget carShowWidget;
	
	public GameObject panMain;
	public TitleBarInfoWidget titleBar;
	public GameObject backCollider;
	
	public UILabel labelCarName;
	public UILabel labelPerformanceScore;
	public UILabel labelCarRecommend;
	public UILabel labelCarCurrent;
	private bool _isEquipView;
	
	public ProgressContinuousWidget progressMaxspeed;
	public ProgressContinuousWidget progressAccele;
	public ProgressContinuousWidget progressControl;
	public ProgressDisperseWidget progressCrash;
	
	public UISprite imgLogo;
	
	public GameObject panProperty;
	public UISprite imgLine;
	public UISprite imgType;
	
	/////////////////////////////////////////////////////////////////////////////
	
	private bool _isPaintView;
	public ItemClassTabListWidget panClassTab;
	public LabelButtonWidget btnBuyCarPackage;
	
	public GameObject panSymbol;

	public bool IsEquipView{
		get {
			return _isEquipView;
		}
		set {
			_isEquipView=value;
		}
	}
	/// <summary>
	/// Hides the car model, slides the title bar out and parks the main panel 1000 units left;
	/// Hide4Equip moves it back to the origin.
	/// </summary>
	public void Show4Equip() {
		carShowWidget.Hide();
		titleBar.GetComponent<SwitchWidget>().Out();
		panMain.GetComponent<SwitchWidget>().Pos=new Vector3(-1000f,0f,0f);
		IsEquipView=true;
	}
	public void Hide4Equip() {
		carShowWidget.Show();
		titleBar.GetComponent<SwitchWidget>().In();
		panMain.GetComponent<SwitchWidget>().Pos=new Vector3(0f,0f,0f);
		IsEquipView=false;
	}
	public void Show4Battle() {
		titleBar.GetComponent<SwitchWidget>().Out();
		objCarEquip.GetComponent<CarEquipView>().Show4Battle();
	}
	public void Hide4Battle() {
		titleBar.GetComponent<SwitchWidget>().In();
		objCarEquip.GetComponent<CarEquipView>().Hide4Battle();
	}
	
	public bool IsPaintView{
		get {
			return _isPaintView;
		}
		set {
			_isPaintView=value;
		}
	}
	/// <summary>
	/// Moves the main panel left and the lock and switch panels right, leaving room for paint
	/// controls around the enlarged car.
	/// </summary>
	public void Show4Paint() {
		commonController.carShowWidget.carShow.ShowMaxView();
		panMain.GetComponent<SwitchWidget>().Pos=new Vector3(-1000f,0f,0f);
		panLock.GetComponent<SwitchWidget>().Pos=new Vector3(1000f,0f,0f);
		panSwitch.GetComponent<SwitchWidget>().Pos=new Vector3(1000f,0f,0f);
		titleBar.GetComponent<SwitchWidget>().Out();
		// The back button target is its current local position shifted by minus the title bar's
		// PosOffset.y; Hide4Paint undoes this by restoring PosIn.
		titleBar.btnBack.GetComponent<SwitchWidget>().Pos=new Vector3
			(titleBar.btnBack.transform.localPosition.x,titleBar.btnBack.transform.localPosition.y-titleBar.GetComponent<SwitchWidget>().PosOffset.y,titleBar.btnBack.transform.localPosition.z);
		IsPaintView=true;
	}
	public void Hide4Paint() {
		commonController.carShowWidget.carShow.ShowMiddleView();
		panMain.GetComponent<SwitchWidget>().Pos=new Vector3(0f,0f,0f);
		panLock.GetComponent<SwitchWidget>().Pos=new Vector3(0f,0f,0f);
		panSwitch.GetComponent<SwitchWidget>().Pos=new Vector3(0f,0f,0f);
		titleBar.GetComponent<SwitchWidget>().In();
		titleBar.btnBack.GetComponent<SwitchWidget>().Pos=titleBar.btnBack.GetComponent<SwitchWidget>().PosIn;
		IsPaintView=false;
	}
	
	/////////////////////////////////////////////////////////////////////////////
	
	private bool _isUpgradeView;
	
	/// <summary>
	/// Private copy of entry taken in Awake; holds EntryEnum values as ints.
	/// </summary>
	private int entryCurrent;
	/// <summary>
	/// Must be set before the view is created: Awake reads it and resets it to 0 (normal), so the
	/// next view defaults to normal unless set again.
	/// </summary>
	public static int entry;
	
	public bool IsUpgradeView{
		get {
			return _isUpgradeView;
		}
		set {
			_isUpgradeView=value;
		}
	}
	/// <summary>
	/// Proceeds only when carShowWidget.ViewUpgrade returns true and passes that result back. The
	/// score label goes to (-133,178), scaled by the screen ratio when its widget needs adapting;
	/// with ratios 1.5 and 1.2 that gives (-199.5,213.6).
	/// </summary>
	public bool Show4Upgrade(bool hasAnimation) {
		if (carShowWidget.ViewUpgrade(hasAnimation)){
			panMain.GetComponent<SwitchWidget>().Pos=new Vector3(-1000f,0f,0f);
			panSymbol.GetComponent<SwitchWidget>().Pos=new Vector3(1000f,0f,0f);
			
			titleBar.GetComponent<SwitchWidget>().Out();
			
			Vector3 scaleAdapt=new Vector3(1,1,1);
			if (labelPerformanceScore.GetComponent<AbstractWidget>().needAdapt){
				scaleAdapt=new Vector3(Constant.ratioWidth,Constant.ratioHeight,1f);
			}
			labelPerformanceScore.transform.localPosition=Vector3.Scale
				(new Vector3(-133f,178f,0f),scaleAdapt);
			
			IsUpgradeView=true;
			return true;
		}
		return false;
	}
	/// <summary>
	/// Reverses Show4Upgrade only if carShowWidget.ViewNormal succeeds, returning the label to
	/// (-333,147) under the same scaling.
	/// </summary>
	public bool Hide4Upgrade() {
		if (carShowWidget.ViewNormal()){
			panMain.GetComponent<SwitchWidget>().Pos=new Vector3(0f,0f,0f);
			panSymbol.GetComponent<SwitchWidget>().Pos=new Vector3(0f,0f,0f);
			
			titleBar.GetComponent<SwitchWidget>().In();
			
			Vector3 scaleAdapt=new Vector3(1,1,1);
			if (labelPerformanceScore.GetComponent<AbstractWidget>().needAdapt){
				scaleAdapt=new Vector3(Constant.ratioWidth,Constant.ratioHeight,1f);
			}
			labelPerformanceScore.transform.localPosition=Vector3.Scale
				(new Vector3(-333f,147f,0f),scaleAdapt);
			
			// Invoke finds the method by its name string, so renaming ResetEffectLine stops this
			// call without any compile error.
			Invoke("ResetEffectLine",0.5f);
			
			IsUpgradeView=false;
			return true;
		}
		return false;
	}
	
	/////////////////////////////////////////////////////////////////////////////

	private GameObject effectLine;
	
	/// <summary>
	/// Passes the line effect stored by ShowEffectLineInvoke, which is null until that delayed call
	/// has run.
	/// </summary>
	protected void ResetEffectLine(){
		ParticleConstant.ResetEffectLine(panProperty,effectLine);
	}
	
	/////////////////////////////////////////////////////////////////////////////

	public SwitchWidget[] switchArray;
	
	public GameObject panSwitch;
	public ImageButtonWidget btnPrev;
	public ImageButtonWidget btnNext;
	
	public GameObject panLock;
	public IconButtonWidget btnBuyCar;
	public ImageButtonWidget btnLockCar;

	public MarkButtonWidget btnTestDirve;
	public LabelButtonWidget btnSuperGift;
	
	public LabelButtonWidget btnChangePaint;
	public LabelButtonWidget btnUpgrade;
	
	public LabelButtonWidget btnMain;
	
	public void DisableView(){
		commonController.DisableView();
	}
	public void EnableView(){
		commonController.EnableView();
	}
	public void MoveIn(){
		foreach (SwitchWidget switchItem in switchArray) {
			switchItem.In();
		}
	}
	public void MoveOut(){
		foreach (SwitchWidget switchItem in switchArray) {
			switchItem.Out();
		}
	}
	
	public GameObject ObjCarUpgrade{
		get {
			return objCarUpgrade;
		}
		set {
			objCarUpgrade=value;
		}
	}
	public GameObject ObjCarEquip{
		get {
			return objCarEquip;
		}
		set {
			objCarEquip=value;
		}
	}
	
	public bool IsGarageEntry{
		get {
			return entryCurrent==(int)EntryEnum.garage;
		}
	}
	public bool IsResultFailEntry{
		get {
			return entryCurrent==(int)EntryEnum.resultFail;
		}
	}
		
	/////////////////////////////////////////////////////////////////////////////
	
	public UIEventListener.VoidDelegate delBuyCarPackage;
	public UIEventListener.VoidDelegate delSelectPrev;
	public UIEventListener.VoidDelegate delSelectNext;
	public UIEventListener.VoidDelegate delBuyCar;

	public UIEventListener.VoidDelegate delTestDirve;
	public UIEventListener.VoidDelegate delSuperGift;
	
	public UIEventListener.VoidDelegate delChangePaint;
	public UIEventListener.VoidDelegate delSwitchPaint;
	
	public UIEventListener.VoidDelegate delUpgrade;
	
	public UIEventListener.VoidDelegate delContinue;
	
	/// <summary>
	/// Set only when the selected level limits the car.
	/// </summary>
	private CarInfo limitCarInfo;
	/// <summary>
	/// Resolved lazily in InitSuperGift from the super gift's car id.
	/// </summary>
	private CarInfo giftCarInfo;//免费赠送车型
	
	/////////////////////////////////////////////////////////////////////////////
	
	private void Awake() {
		// Each bar is given its label and the game-wide full value that later bar lengths are
		// measured against.
		progressMaxspeed.Init(i18n.GetString(287),GameData.VAL_FULL_MAX_SPEED);
		progressAccele.Init(i18n.GetString(288),GameData.VAL_FULL_ACCELE);
		progressControl.Init(i18n.GetString(289),GameData.VAL_FULL_CONTROL);
		progressCrash.Init(i18n.GetString(290));
		
		// UpdateCarInfo is the tab callback, so choosing a tab redraws the whole car panel.
		panClassTab.CreateTabList(CarInfoModel.GetClassCount(),UpdateCarInfo);
		
		btnBuyCarPackage.SetLabel(i18n.GetString(294));
		btnSuperGift.SetLabel(82);
		btnChangePaint.SetLabel(i18n.GetString(295));
		btnUpgrade.SetLabel(i18n.GetString(296));
		
		entryCurrent=entry;
		entry=0;
	}
	private void Start() {
		UIEventListener.Get(backCollider).onClick=delSwitchPaint;
		
		btnBuyCarPackage.SetDelegate(delBuyCarPackage);
		btnPrev.SetDelegate(delSelectPrev);
		btnNext.SetDelegate(delSelectNext);
		TweenPosition tweener_prev=btnPrev.GetComponentInChildren<TweenPosition>();
		// Scales the arrow tween endpoints by the screen ratio; a from of (10,0,0) with ratioWidth
		// 1.5 becomes (15,0,0).
		tweener_prev.from=Vector3.Scale(tweener_prev.from,new Vector3(Constant.ratioWidth,Constant.ratioHeight,1f));
		tweener_prev.to=Vector3.Scale(tweener_prev.to,new Vector3(Constant.ratioWidth,Constant.ratioHeight,1f));
		
		TweenPosition tweener_next=btnNext.GetComponentInChildren<TweenPosition>();
		tweener_next.from=Vector3.Scale(tweener_next.from,new Vector3(Constant.ratioWidth,Constant.ratioHeight,1f));
		tweener_next.to=Vector3.Scale(tweener_next.to,new Vector3(Constant.ratioWidth,Constant.ratioHeight,1f));
		
		btnBuyCar.SetDelegate(delBuyCar);
		// Both the buy button and the lock button start the same purchase delegate.
		btnLockCar.SetDelegate(delBuyCar);
		
		btnTestDirve.SetDelegate(delTestDirve);
		btnSuperGift.SetDelegate(delSuperGift);
		
		InitTestDrive(null);
		InitSuperGift(null);
		
		btnChangePaint.SetDelegate(delChangePaint);
		btnUpgrade.SetDelegate(delUpgrade);
		
		//限制车型
		LevelInfo levelSelected=LevelInfoModel.GetSelected();
		// A limited level forces the selected class and item to its car; outside the garage entry
		// the arrows are removed and the tabs disabled so no other car can be picked.
		if (levelSelected.IsCarLimit){
			limitCarInfo=CarInfoModel.GetCarInfo(levelSelected.CarId);
			
			GameSettings.IndexCarClass=CarInfoModel.GetCarClassIndex(limitCarInfo);
			GameSettings.IndexCarItem=CarInfoModel.GetCarItemIndex(limitCarInfo.Id);
			
			if (entryCurrent!=(int)EntryEnum.garage){
				btnPrev.Remove();
				btnNext.Remove();
				panClassTab.Disabled();
			}
		}
		
		{
			// Must hold the level's recommendation before UpdatePerformanceScore colors the
			// current score against it; until then it is 0.
			performanceScoreRecommend=levelSelected.CarInfo.PerformanceScoreBase;
			labelCarRecommend.text=levelSelected.GetCarLimitShow()+i18n.GetString(570)+performanceScoreRecommend+i18n.GetString(571);
			
			panClassTab.InitTab(GameSettings.IndexCarClass);
		}
	
		// Normal entry may start guide two with input disabled, a failed result opens the upgrade
		// view after 0.3 seconds, battle entry changes nothing here, and garage or test entry
		// hides both score labels.
		if (entryCurrent==(int)EntryEnum.normal){
			UMengConstant.CheckFirstIntoCar();
			if (GuideConstant.NeedShowGuideTwo()){
				commonController.DisableView();
				
				CarGuide.Create(panMain.transform.parent.gameObject,0,this);
			}
		}
		else if (entryCurrent==(int)EntryEnum.resultFail){
			Invoke("UpgradeImmediately",0.3f);
		}
		else if (entryCurrent==(int)EntryEnum.battle){
			;
		}
		else {
			labelCarRecommend.gameObject.SetActive(false);
			labelCarCurrent.gameObject.SetActive(false);
		}
		
		if (GuideConstant.NeedShowGuideSimpleCar()){
			SimpleCarGuide.Create(panMain.transform.parent.gameObject,0,this);
		}
		
		// The garage analytics check runs only when no object tagged as a guide exists.
		if (null==GameObject.FindGameObjectWithTag(Constant.TAG_VIEW_GUIDE)){
			UMengConstant.CheckFirstGarageView();
		}
	}

	/// <summary>
	/// Creates the upgrade controller with refresh and effect callbacks only if the upgrade view
	/// actually opened.
	/// </summary>
	protected void UpgradeImmediately(){
		if (Show4Upgrade(false)){
			GameObject objCarUpgrade=CarUpgradeController.Create(UpdateCarPerformance
				,ShowEffectUpgradePerformance
			);
			ObjCarUpgrade=objCarUpgrade;
		}
	}
	
	public void InitTestDrive(GameObject button){
		// Shown only when a test car is offered and this view is not itself the test-drive entry.
		if (CarInfoModel.NeedShowTestCar()&&entryCurrent!=(int)EntryEnum.test){
			//icon
			btnTestDirve.SetIcon(GameData.ItemImgEnum.item_CAR_.ToString()+
				CarInfoModel.GetCarInfo(GameSettings.TestCarId).Alias);
			
			if (GameSettings.HasTestChance==Utils.TRUE){
				btnTestDirve.SetLabel(378);
				btnTestDirve.SetLabelSub(379);
				btnTestDirve.SetMarkValue(Utils.TRUE);
			}
			else{
				// Remaining time is the gift period minus seconds elapsed since the stored time;
				// with a period of 7200 and 7000 seconds elapsed, 200 remain. Seconds come from
				// DateTime.Now ticks, so the stored value must use the same basis.
				double timeSecondsLast=Convert.ToDouble(GameSettings.TestDriveGiftTime);
				double timeSecondsCurrent=(new TimeSpan(DateTime.Now.Ticks)).TotalSeconds;
				giftCountDownTime=GameData.VAL_TIME_GIFT_TEST_DRIVE-(int)(timeSecondsCurrent-timeSecondsLast);
				
				// Hidden when time has run out or the clock reads earlier than the stored time.
				if(giftCountDownTime<=0||timeSecondsCurrent-timeSecondsLast<0){
					btnTestDirve.Hide();
				}else{

					btnTestDirve.SetLabel(380);
					btnTestDirve.SetLabelSub(string.Format(i18n.GetString(381),
						Utils.ConvertTime2String4HMS(giftCountDownTime)));
					btnTestDirve.SetMarkValue(Utils.TRUE);
					
					// Prevents a second repeating timer when InitTestDrive runs again, which would
					// count down twice per second.
					if (!IsInvoking("CountDownGiftTime")){
						InvokeRepeating("CountDownGiftTime",0,1);
					}
				}
			}
		}
		else{
			btnTestDirve.Hide();
		}
	}
	/// <summary>
	/// Called once per second: shows the remaining time, then decrements, and hides the button once
	/// it reaches 0.
	/// </summary>
	protected void CountDownGiftTime(){
		if (giftCountDownTime<=0){
			btnTestDirve.Hide();
		}else{
			btnTestDirve.SetLabelSub(string.Format(i18n.GetString(381),
				Utils.ConvertTime2String4HMS(giftCountDownTime)));
			
			giftCountDownTime--;
		}		
	}
	/// <summary>
	/// Hidden once the gift is taken; otherwise the gift car is looked up once and the button stays
	/// visible only while that car is locked.
	/// </summary>
	public void InitSuperGift(GameObject button){
		GiftInfo si=GiftInfoModel.GetSuperGiftInfo();
		if (si.IsGot){
			btnSuperGift.Hide();
		}else{
			if (giftCarInfo==null){
				if (GiftInfoModel.GetSuperGiftInfo().CarId!=null){
					giftCarInfo=CarInfoModel.GetCarInfo((int)GiftInfoModel.GetSuperGiftInfo().CarId);
				}else{
					//隐藏终极大礼
					btnSuperGift.Hide();
				}
			}
			
			//隐藏终极大礼
			if (giftCarInfo!=null){
				if (giftCarInfo.Locked){
					btnSuperGift.Show();
				}else{
					btnSuperGift.Hide();
				}
			}
		}
	}
	
	/////////////////////////////////////////////////////////////////////////////

	private int giftCountDownTime=GameData.VAL_TIME_GIFT_TEST_DRIVE;//2小时更新减法
	
	/// <summary>
	/// On resume the countdown is rebuilt from the wall clock, so time spent in the background is
	/// counted.
	/// </summary>
	private void OnApplicationPause(bool isPause) {
		if (isPause){
			;
		}else{
			//免费试用状态更新
			InitTestDrive(null);
		}
	}
	
	/////////////////////////////////////////////////////////////////////////////

	public void SetNeededController(AbstractController controller,CommonController commonController) {
		this.commonController=commonController;
		this.titleBar.SetNeededController(controller,commonController);
		
		commonController.ResetFieldOfView4OperateView();
	}

	public void UpdateCarInfo(){
		CarInfo carInfo=CarInfoModel.GetSelected();

		carShowWidget.ShowCar(carInfo);

		imgLogo.spriteName=carInfo.ImgLogo;
		imgType.spriteName=carInfo.ImgPropertyType;
		
		// The line effect is made once, half a second later; the IsInvoking check stops repeated
		// calls in that window from scheduling a second one.
		if (null==effectLine&&!IsInvoking("ShowEffectLineInvoke")){
			Invoke("ShowEffectLineInvoke",0.5f);
		}
		
		labelCarName.text=i18n.GetString(carInfo.NameId);
		UpdatePerformanceScore(carInfo);
		
		// Rebuilt per car because the crash segment count differs between cars.
		progressCrash.ResetLayout(carInfo.CrashLevelCount,PROGRESS_SPACE,PROGRESS_WIDTH,CarInfo.CRASH_SHOW_ARRAY,GameData.VAL_FULL_CRASH);
		
		UpdateCarPerformance(carInfo);
        panClassTab.SelectTab(GameSettings.IndexCarClass,GameSettings.IndexCarItem);

        ShowCarLocked(carInfo);

        if (IsPaintView){
			CarPaintController.GetInstance().Init();
        }
	}
	protected void ShowEffectLineInvoke(){
		effectLine=ParticleConstant.ShowEffectLine(panProperty,panProperty.transform,imgLine);
	}

	/// <summary>
	/// Parameterless form for callbacks; the null arguments make both calls fetch the selected car.
	/// </summary>
	public void UpdateCarPerformance(){
		UpdatePerformanceScore(null);
		UpdateCarPerformance(null);
	}

	public void UpdateCarPerformance(CarInfo info){
		if (info==null){
			info=CarInfoModel.GetSelected();
		}
		// Each bar's length is the car's own maximum as a share of the game-wide full value times
		// 160; a maximum equal to the full value fills all 160 pixels.
		progressMaxspeed.ResetLength(info.MaxSpeedFull,(int)(info.MaxSpeedFull/GameData.VAL_FULL_MAX_SPEED*PROGRESS_WIDTH));
		progressMaxspeed.SetValue(info.MaxSpeed);
		progressAccele.ResetLength(info.AcceleFull,(int)(info.AcceleFull/GameData.VAL_FULL_ACCELE*PROGRESS_WIDTH));
		// Acceleration is printed with one decimal place.
		progressAccele.SetValue(info.Accele,"{0:F1}");
		progressControl.ResetLength(info.ControlFull,(int)(info.ControlFull/GameData.VAL_FULL_CONTROL*PROGRESS_WIDTH));
		progressControl.SetValue(info.Control);
		progressCrash.SetValue(info.CrashLevel);
	}
	
	private int performanceScoreRecommend;
	
	/// <summary>
	/// The current score shows green when it reaches the recommended score and red otherwise, using
	/// color tags closed by [-]; with a recommendation of 500, a score of 480 shows red.
	/// </summary>
	public void UpdatePerformanceScore(CarInfo carInfo){
		if (carInfo==null){
			carInfo=CarInfoModel.GetSelected();
		}
		
		//性能评级
		int score=carInfo.PerformanceScore;
		
		labelPerformanceScore.text=string.Format(i18n.GetString(285),
			carInfo.PerformanceScore,carInfo.PerformanceScoreFull);
		labelCarCurrent.text=i18n.GetString(286)+
			i18n.GetString(carInfo.NameId)+i18n.GetString(570)+
				(score>=performanceScoreRecommend?
					"[00cc00]" :
					"[ff0000]")+score+"[-]"+
						i18n.GetString(571);
	}
	
	public void UpdateCarPaint(PaintInfo info){
		carShowWidget.UpdateCarPaint(info);
    }

	/// <summary>
	/// Starts by enabling every button, then narrows the set by lock state and entry mode.
	/// </summary>
	public void ShowCarLocked(CarInfo info){
		btnChangePaint.Enabled();
		btnUpgrade.Enabled();
		btnMain.Show();
		
		// A locked car makes the main button a buy button and disables paint and upgrade; in test
		// entry buying is hidden, painting allowed and the main button continues.
		if (info.Locked){
			btnBuyCar.Show();
			btnLockCar.Show();
			btnBuyCar.ShowCurrencyContent(info.BuyId);
			
			btnMain.SetLabel(i18n.GetString(297));
			btnMain.SetDelegate(delBuyCar);
			
			btnChangePaint.Disabled();
			btnUpgrade.Disabled();

			if (entryCurrent==(int)EntryEnum.normal){
				
			}else if (entryCurrent==(int)EntryEnum.garage){
				
			}else if (entryCurrent==(int)EntryEnum.test){
				btnBuyCar.Hide();
				btnLockCar.Hide();
				
				btnChangePaint.Enabled();
				
				btnMain.SetLabel(i18n.GetString(298));
				btnMain.SetDelegate(delContinue);
				
				btnTestDirve.Hide();
				btnSuperGift.Hide();
			}else {
				
			}
			
		}else{
			btnBuyCar.Hide();
			btnLockCar.Hide();
			
			btnChangePaint.Enabled();
			btnUpgrade.Enabled();
			
			// Owning the test car restores the test chance when the flag reads TRUE and refreshes
			// the test-drive button.
			if (GameSettings.TestCarId==info.Id){
				//重新赋予一次试车机会
				if (GameSettings.HasTestChance==(int)BooleanEnum.TRUE){
					GameSettings.RecoverTestChance();
				}
				
				InitTestDrive(null);
			}
			
			//如果没有待解锁车了，隐藏免费试用
			if (CarInfoModel.GetLockedCarList().Count<=0){
				btnTestDirve.Hide();
			}
			
			//如果是，隐藏终极大礼
			if (giftCarInfo!=null&&giftCarInfo.Id==info.Id){
				btnSuperGift.Hide();
			}
			
			// Unlocked cars continue from normal, failed-result and battle entries; in the garage
			// the main button is hidden.
			if (entryCurrent==(int)EntryEnum.normal||
				entryCurrent==(int)EntryEnum.resultFail||
				entryCurrent==(int)EntryEnum.battle){
				btnMain.SetLabel(i18n.GetString(298));
				btnMain.SetDelegate(delContinue);
			}else if (entryCurrent==(int)EntryEnum.garage){
				btnMain.Hide();
			}else if (entryCurrent==(int)EntryEnum.test){
				
			}else {
				
			}
		}
	}
	
	/////////////////////////////////////////////////////////////////////////////

	public AudioSource soundUpgrade;
	public AudioClip soundContinue;
	
	private GameObject effectUpgradePerformance01;
	private GameObject effectUpgradePerformance02;
	
	/// <summary>
	/// Old upgrade particles are destroyed first so repeated upgrades do not stack them; new ones
	/// appear 0.3 seconds later.
	/// </summary>
	public void ShowEffectUpgradePerformance(){
		//销毁新老车数值刷新的particle
		if (null!=effectUpgradePerformance01){
			DestroyObject(effectUpgradePerformance01);
		}
		
		if (null!=effectUpgradePerformance02){
			DestroyObject(effectUpgradePerformance02);
		}
		
		Invoke("ShowEffectUpgradePerformanceInvoke",0.3f);
	}
	protected void ShowEffectUpgradePerformanceInvoke(){
		effectUpgradePerformance01=ParticleConstant.ShowEffectUpgradePerformance01(panSymbol,labelPerformanceScore.transform,labelPerformanceScore);
		effectUpgradePerformance02=ParticleConstant.ShowEffectUpgradePerformance02(panSymbol,labelPerformanceScore.transform,labelPerformanceScore);
		
		// The upgrade sound plays only when the sound setting is ON.
		if (GameSettings.SoundSwitch==(int)GameSettings.SwitchEnum.ON){
			soundUpgrade.Play();
		}
	}
	
	/////////////////////////////////////////////////////////////////////////////
	
	public enum EntryEnum {
		normal = 0,
		garage = 1,
		test = 2,
		resultFail = 3,
		battle = 4,
	}
}
