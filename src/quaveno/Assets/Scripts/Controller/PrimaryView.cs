/*
 * Drives the main menu screen. A controller assigns the public VoidDelegate fields, and Start
 * copies them into the matching button widgets. Init then sets labels and the task and login-award
 * marks, and hides gift buttons whose gifts are already taken. InitTestDrive shows the test-drive
 * button either as a free chance or as a countdown that CountDownGiftTime refreshes once per
 * second. The assistant and guide entry points store the CommonController they receive, and
 * Hide4Assistant, EnableView and ShowStoreDiamond later read it back from the field.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PrimaryView : AbstractView {
	private CommonController commonController;
	private GameObject objAssistantUpgrade;
	private GameObject itemAssistant;
	private List<Vector3> posBtnGiftList;
	
	public GameObject panelRoot;
	public TitleBarInfoWidget titleBar;
	public GameObject panMain;
	public LabelButtonWidget btnLicenseExam;
	public MarkButtonWidget btnTestDirve;
	public LabelButtonWidget btnLoginAward;
	public ImageButtonWidget btnCharge;
	public ImageButtonWidget btnGiftSuperPack;
	public ImageButtonWidget btnGiftRichPack;
	public ImageButtonWidget btnGiftItemPack;
	public ImageButtonWidget btnGiftBeginer;
	public ImageButtonWidget btnGiftAdvanced;
	public ImageButtonWidget btnGiftDrift;
	public ImageButtonWidget btnHome;
	public GameObject panFoot;
	public LabelButtonWidget btnNotice;
	public LabelButtonWidget btnService;
	public LabelButtonWidget btnComment;
	public LabelButtonWidget btnAssistant;
	public LabelButtonWidget btnCarSelect;
	public LabelButtonWidget btnOnline;
	public LabelButtonWidget btnOffline;
	public LabelButtonWidget btnExchange;
	public LabelButtonWidget btnMoreGame;
	public LabelButtonWidget btnVideo;
	public LabelButtonWidget btnGiftSmall;
	public List<SwitchWidget> switchList;
	public AudioClip soundContinue;
	
	/// <summary>
	/// Each delegate is read only once, in Start, so the owning controller must assign it before
	/// Start runs; a later assignment never reaches the button.
	/// </summary>
	public UIEventListener.VoidDelegate delLicenseExam;
	public UIEventListener.VoidDelegate delTestDirve;
	public UIEventListener.VoidDelegate delLoginAward;
	public UIEventListener.VoidDelegate delCharge;
	public UIEventListener.VoidDelegate delGiftSuperPack;
	public UIEventListener.VoidDelegate delGiftItemPack;
	public UIEventListener.VoidDelegate delGiftRichPack;
	public UIEventListener.VoidDelegate delGiftBeginerPack;
	public UIEventListener.VoidDelegate delGiftIAdvancedPack;
	public UIEventListener.VoidDelegate delGiftDriftPack;
	public UIEventListener.VoidDelegate delGiftSmall;
	public UIEventListener.VoidDelegate delExchange;
	
	public UIEventListener.VoidDelegate delNotice;
	public UIEventListener.VoidDelegate delService;
	public UIEventListener.VoidDelegate delComment;
	public UIEventListener.VoidDelegate delAssistant;
	public UIEventListener.VoidDelegate delCarSelect;
	public UIEventListener.VoidDelegate delOnline;
	public UIEventListener.VoidDelegate delOffline;
	
	public ScrollingController scrollingView;
	public Camera myCamera;
	
	/// <summary>
	/// These gift records are fetched from GiftInfoModel when the component is constructed and are
	/// not refreshed afterwards; UpdateBtnGift reads their IsGot flags.
	/// </summary>
	private GiftInfo firstPayGift = GiftInfoModel.GetFirstPayGiftInfo();
	private GiftInfo beginerGift = GiftInfoModel.GetNewerGiftInfo();
	private GiftInfo advancedGift = GiftInfoModel.GetAdvancedGiftInfo();
	private GiftInfo driftGift = GiftInfoModel.GetDriftGiftInfo();
	private GiftInfo richPackGift = GiftInfoModel.GetRichPackGiftInfo();
	
	/// <summary>
	/// Seconds left on the test-drive countdown: InitTestDrive recomputes it from the stored start
	/// time, and CountDownGiftTime lowers it by one per tick.
	/// </summary>
	private int giftCountDownTime = 7200;
	private bool isFirstIn = true;
		
	public PrimaryView() {}
	
	private void Awake() {}
	
	private void Start() {
		btnLicenseExam.SetDelegate(this.delLicenseExam);
		btnTestDirve.SetDelegate(this.delTestDirve);
		btnLoginAward.SetDelegate(this.delLoginAward);
		
		btnCharge.SetDelegate(this.delCharge);
		btnGiftSuperPack.SetDelegate(this.delGiftSuperPack);
		btnGiftRichPack.SetDelegate(this.delGiftRichPack);
		btnGiftItemPack.SetDelegate(this.delGiftItemPack);
		btnGiftBeginer.SetDelegate(this.delGiftBeginerPack);
		btnGiftAdvanced.SetDelegate(this.delGiftIAdvancedPack);
		btnGiftDrift.SetDelegate(this.delGiftDriftPack);
		
		btnNotice.SetDelegate(this.delNotice);
		btnExchange.SetDelegate(this.delExchange);
		btnService.SetDelegate(this.delService);
		// The comment button gets no delegate and is removed instead.
		btnComment.Remove();
		btnAssistant.SetDelegate(this.delAssistant);
		btnCarSelect.SetDelegate(this.delCarSelect);
		btnOnline.SetDelegate(this.delOnline);
		btnOffline.SetDelegate(this.delOffline);
		btnGiftSmall.SetDelegate(this.delGiftSmall);
		
		// The video button is shown only when GameSettings.EnableVideoRec is true, but its handler
		// is wired either way.
		btnVideo.gameObject.SetActive(GameSettings.EnableVideoRec);
		btnVideo.SetDelegate(this.ShowVideoWindow);
		if (PlatformUtil.NeedShowMoreGames()) {
			btnMoreGame.SetDelegate(this.ShowMoreGame);
		} else {
			btnMoreGame.gameObject.SetActive(false);
		}
		
		btnHome.SetDelegate(this.ShowStoreDiamond);
		
		isFirstIn = false;
	}
	
	private void ShowVideoWindow(GameObject go) {
		PlaySDK.ShowWin();
	}
	
	/// <summary>
	/// Reuses an open store view found by the ViewStore tag and selects its tab 0. Otherwise it
	/// creates one, passing the CommonController stored by an earlier assistant or guide call,
	/// which is null if no such call has run.
	/// </summary>
	private void ShowStoreDiamond(GameObject button) {
		GameObject viewStoreGo = GameObject.FindGameObjectWithTag("ViewStore");
		if (null == viewStoreGo) {
			StoreController.Create(this.gameObject.GetComponent<PrimaryController>(), 0, this.commonController);
		} else {
			StoreView viewStore = viewStoreGo.GetComponent<StoreView>();
			viewStore.SetSelected(0);
		}
	}
	
	public void UpdateTitleBarData() {
		titleBar.UpdateData();
	}
	
	public void SetLoginAwardMark(int i) {
		btnLoginAward.SetMarkValue(i, new Vector3(-20f, 15), 1);
	}
	
	/// <summary>
	/// The gift buttons' local positions are recorded only on the first call, so repeated Init
	/// calls keep the first recorded positions. The commonController argument goes only to the
	/// title bar and is not stored in the field.
	/// </summary>
	public void Init(AbstractController controller, CommonController commonController) {
		if (null == posBtnGiftList) {
			posBtnGiftList = new List<Vector3>();
			posBtnGiftList.Add(btnCharge.transform.localPosition);
			posBtnGiftList.Add(btnGiftSuperPack.transform.localPosition);
			posBtnGiftList.Add(btnGiftRichPack.transform.localPosition);
			posBtnGiftList.Add(btnGiftItemPack.transform.localPosition);
		}
		
    btnLicenseExam.SetLabel(377);
		btnLoginAward.SetLabel(382);
		UpdateBtnGift(null);
		if (string.IsNullOrEmpty(GameSettings.NoticeContent)) {
			btnNotice.Hide();
		}
		btnNotice.SetLabel(525);
		// On the UC channel the service button is hidden, but it still receives its label below.
		if(PlatformUtil.IsUCChannel()){
			btnService.Hide();
		}
    btnService.SetLabel(387);
    btnAssistant.SetLabel(389);
    btnCarSelect.SetLabel(390);
    btnOnline.SetLabel(392);
    btnOnline.SetSuperscriptLabel(393);
    btnOffline.SetLabel(391);
		btnOffline.SetSuperscriptLabel(394);
    
    titleBar.SetNeededController(controller, commonController);
		UpdateTaskCount();
		SetLoginAwardMark(0);
	}
	
	void ShowMoreGame (GameObject go) {
		PlatformUtil.ShowMoreGames();
	}
	
	/// <summary>
	/// There are three outcomes: the button is hidden when CarInfoModel rules out a test car, gets
	/// a free-chance label when HasTestChance is 1, and otherwise shows a 7200-second countdown
	/// from GameSettings.TestDriveGiftTime.
	/// </summary>
	public void InitTestDrive() {
    if (CarInfoModel.NeedShowTestCar()) {
			btnTestDirve.SetIcon(GameData.ItemImgEnum.item_CAR_ + CarInfoModel.GetCarInfo(GameSettings.TestCarId).Alias);
			
			if (GameSettings.HasTestChance == 1) {	// 有免费试完的机会
				btnTestDirve.SetLabel(378);
				btnTestDirve.SetLabelSub(379);
				btnTestDirve.SetMarkValue(1);
			} else {
				// Both values are in seconds: the stored start is converted to double, and the
				// current time is DateTime.Now ticks expressed as total seconds. Example: a start
				// 1000 seconds ago leaves 7200 - 1000 = 6200 seconds. A start in the future gives
				// a negative elapsed time and hides the button.
				double timeBegin = Convert.ToDouble(GameSettings.TestDriveGiftTime);
				double timeEnd = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
				this.giftCountDownTime = 7200 - (int)(timeEnd - timeBegin);
				if (this.giftCountDownTime <= 0 || (timeEnd - timeBegin) < 0)	// 已经领取或者时间到
				{
					btnTestDirve.Hide();
				}
				else
				{
					btnTestDirve.SetLabel(380);
					btnTestDirve.SetLabelSub(string.Format(i18n.GetString(381), Utils.ConvertTime2String4HMS(this.giftCountDownTime, "{0}:{1}:{2}")));
					btnTestDirve.SetMarkValue(1);
					// The IsInvoking check stops repeated InitTestDrive calls from starting a
					// second one-second timer; the first tick runs at once.
					if (false == this.IsInvoking("CountDownGiftTime"))
					{
						this.InvokeRepeating("CountDownGiftTime",0, 1f);
					}
				}
			}
    } else {	// 不符合显示规则 不显示试玩车按钮
      btnTestDirve.Hide();
    }
	}
	
	/// <summary>
	/// Each tick shows the current value and then decrements it, so the first tick repeats the text
	/// InitTestDrive already set. At zero or below, every tick hides the button again, because the
	/// repeating invoke is not cancelled here.
	/// </summary>
	protected void CountDownGiftTime() {
		if (this.giftCountDownTime <= 0) {
			btnTestDirve.Hide();
		} else {	// 刷新游戏中的时间
			btnTestDirve.SetLabelSub(string.Format(i18n.GetString(381), Utils.ConvertTime2String4HMS(this.giftCountDownTime, "{0}:{1}:{2}")));
			--this.giftCountDownTime;
		}
	}
	
	/// <summary>
	/// Hides the rich-pack and first-pay buttons once their gifts are marked got, and hides the
	/// test-drive button in every case. Init calls this with null.
	/// </summary>
	public void UpdateBtnGift(GameObject button) {
		if (RichPackGift.IsGot) {
			btnGiftRichPack.Hide();
		}
		if (firstPayGift.IsGot) {
			btnCharge.Hide();
		}
		btnTestDirve.Hide();
	}
	
	public void UpdateTaskCount() {
		btnLicenseExam.SetMarkValue(TaskInfoModel.GetCountWaitToGet(), new Vector3(-20f, 15f, 0f), 1);
	}
	
	/// <summary>
	/// Stores the CommonController that Hide4Assistant reads later, so Hide4Assistant must follow a
	/// call that set the field.
	/// </summary>
	public void Show4Assistant(CommonController commonController) {
		this.commonController = commonController;
		commonController.HideCarView();
		MoveOut();
	}
	
	public void Hide4Assistant(){
		commonController.ShowCarView();
		titleBar.HideBtnBack();
		MoveIn();
  }
	
	/// <summary>
	/// This guide is parented to panelRoot's parent, while the other guides are parented to
	/// panelRoot itself.
	/// </summary>
	public void ShowGuideMain4Feature(CommonController commonController) {	// 新手引导
		this.commonController = commonController;
		commonController.DisableView();
		MainGuide.Create(panelRoot.transform.parent.gameObject, 0, this);
	}
	
	public void ShowGuideMain4Assistant(CommonController commonController) {	// 新手引导
		this.commonController = commonController;
		commonController.DisableView();
		MainGuide4Assistant.Create(panelRoot, 0, this);
	}
	
	public void CheckNeedShowGuideSimpleMain(CommonController commonController) {
		if (GuideConstant.NeedShowGuideSimpleMain()) {
			this.commonController = commonController;
			commonController.DisableView();
			SimpleMainGuide.Create(panelRoot, 0, this);
		}
	}
	
	public void CheckNeedShowGuideSimpleStart(CommonController commonController) {
		if (GuideConstant.NeedShowGuideOne()) {
			this.commonController = commonController;
			commonController.DisableView();
			// LoadGuidLevel is handed to the guide as its callback.
			SimpleStartGuide.Create(panelRoot, "OPEN", this.LoadGuidLevel);
		}
	}
	
	private void LoadGuidLevel(GameObject go) {
		LevelInfoModel.PlayLevelGuide(true);
	}
	
	public void CheckNeedShowGiftWhenFirstStart(GiftInfo giftInfo = null) {
	}
	
	/// <summary>
	/// Relies on commonController having been stored by an assistant or guide call; Init does not
	/// set it.
	/// </summary>
	public void EnableView() {
		this.commonController.EnableView();
	}
	
	public void MoveIn() {
		foreach (var item in switchList) {
			item.In();
		}
	}
	
	/// <summary>
	/// Unlike MoveIn, this also moves out the assistant item when one has been assigned through
	/// ItemAssistant.
	/// </summary>
	public void MoveOut() {
		foreach (var item in switchList) {
			item.Out();
		}
		if (null != itemAssistant) {
			itemAssistant.GetComponent<SwitchWidget>().Out();
		}
	}
	
	public GameObject ObjAssistantUpgrade {
		get { return this.objAssistantUpgrade; }
		set { this.objAssistantUpgrade = value; }
	}
	
	public GameObject ItemAssistant {
			get { return this.itemAssistant; }
			set { this.itemAssistant = value; }
	}
	
	public GiftInfo FirstPayGift {
		get { return firstPayGift; }
	}
	
	public GiftInfo RichPackGift {
		get { return richPackGift; }
	}
	
	/// <summary>
	/// Converts the scrolling view's world position to screen pixels with myCamera and passes that
	/// x minus 30 to RotateWithMouse. OnDisable passes Screen.width instead.
	/// </summary>
	public void OnEnable() {
    Vector3 screenPosition = myCamera.WorldToScreenPoint(scrollingView.transform.position);
    Debug.Log("OnEnable:" + screenPosition + ", " + Screen.width);
    RotateWithMouse.SetClipRagionX(screenPosition.x - 30);
  }
  
  public void OnDisable() {
  	Debug.Log("OnDisable");
  	RotateWithMouse.SetClipRagionX(Screen.width);
  }
}
