/*
 * Main menu controller. Awake finds the PrimaryView and, unless Constant.IsDeadTime reports the
 * build as expired, gives the view one handler per button. Create instantiates the view and calls
 * Init with the shared CommonController before Start runs, so Start can use it. Start either shows
 * the expiry dialog and stops, or builds the screen, updates the login award mark and then shows
 * at most one of the guide steps or the automatic sign-in popup. Most handlers open a sub
 * controller or a gift dialog with this as parent, or replace the Primary scene with another
 * scene.
 */
using UnityEngine;

/// <summary>
/// 主界面：商店、礼包、登录奖励、新手任务、客服、助理、选车、单机和联网对战
/// </summary>
public class PrimaryController : AbstractController {
	// 每次启动游戏只自动弹出一次登录奖励
	private static bool isFirstIn = true;
	
	private PrimaryView primaryView;
	private CommonController commonController;
	private NetController netController;
	private bool isDead = false;
	
	private void Awake() {
		primaryView = GetComponent<PrimaryView>();
		netController = gameObject.AddComponent<NetController>();
		isDead = Constant.IsDeadTime();
		
		// When the build is expired, none of the view's delegates are set here, and only the
		// dialog from Start and the back key act.
		if (!isDead) {
			primaryView.delLicenseExam = this.ShowTask;
			primaryView.delTestDirve = this.TestDrive;
			primaryView.delLoginAward = this.ShowSignIn;
			primaryView.delCharge = this.ShowGiftFirstPay;
			primaryView.delGiftSuperPack = this.ShowGiftSuperPack;
			primaryView.delGiftItemPack = this.ShowGiftItemPack;
			primaryView.delGiftRichPack = this.ShowGiftRichPack;
			primaryView.delGiftBeginerPack = this.ShowGiftBeginer;
			primaryView.delGiftIAdvancedPack = this.ShowGiftAdvanced;
			primaryView.delGiftDriftPack = this.ShowGiftDrift;
			primaryView.delGiftSmall = this.ShowGiftSmall;
			primaryView.delExchange = this.ShowExchange;
			
			primaryView.delNotice = this.ShowNotice;
			primaryView.delService = this.ShowService;
			primaryView.delComment = this.Comment;
			primaryView.delAssistant = this.ShowAssistant;
			primaryView.delCarSelect = this.ShowCarSelect;
			primaryView.delOnline = this.ShowOnline;
			primaryView.delOffline = this.ShowOffline;
		}
	}
	
	private void Start() {
		PushView(this);
		
		if (isDead) {
			ComponentConstant.CreateDialog(commonController, this, i18n.GetString(563), this.ConfirmDeadline, this.CancelDeadline);
			return;
		}
		
		primaryView.Init(this, commonController);
		primaryView.InitTestDrive();
		if (GiftInfoModel.GetExchangeGiftInfo().IsGot) {
			primaryView.btnExchange.Hide();
		}
		primaryView.ItemAssistant = ItemAssistantWidget.Create(primaryView.panMain, 0, ItemAssistantWidget.POS_LEFT_BOTTOM,
			AssistantChatInfoModel.GetChatInfo(AssistantChatInfo.SceneEnum.main.ToString(), AssistantChatInfo.MethodEnum.random.ToString()),
			false, null).gameObject;
		
		// Worked out before the guide checks so the mark is right whichever branch runs.
		bool isNeedSignIn = UpdateLoginAwardMark();
		
		// 新手引导
		if (GuideConstant.NeedShowGuideOne()) {
			primaryView.CheckNeedShowGuideSimpleStart(commonController);
		} else if (GuideConstant.NeedShowGuideSimpleMain()) {
			primaryView.CheckNeedShowGuideSimpleMain(commonController);
		} else if (GuideConstant.NeedShowGuideTwo()) {
			primaryView.ShowGuideMain4Feature(commonController);
		} else if (GuideConstant.NeedShowGuideThree()) {
			primaryView.ShowGuideMain4Assistant(commonController);
		} else if (isFirstIn && isNeedSignIn) {
			SignInController.Show(this, commonController, this.AfterSignIn, false);
		}
		// Cleared even when a guide step ran instead, so the sign-in popup can only appear on its
		// own during the first pass in a run.
		isFirstIn = false;
	}
	
	public void Init(CommonController commonController) {
		this.commonController = commonController;
		if (null != commonController) {
			commonController.ShowBackgroundView(null);
			commonController.EnableView();
		}
	}
	
	// 返回键：确认后退出游戏
	public override void Back(GameObject button) {
		// While expired, the back key quits at once.
		if (isDead) {
			CancelDeadline(button);
		} else if (PlatformUtil.NeedSDKExit()) {
			PlatformUtil.ExitExtra();
		} else {
			ComponentConstant.CreateDialog(commonController, this, i18n.GetString(562), this.ConfirmExit, null);
		}
	}
	
	private void ConfirmExit(GameObject button) {
		Application.Quit();
	}
	
	// 版本过期：查看关于后退出
	private void ConfirmDeadline(GameObject button) {
		// Confirming opens the About option page; only cancel or back quits.
		OptionController.Create(this, (int)OptionController.OptionEnum.ABOUT, commonController);
	}
	
	private void CancelDeadline(GameObject button) {
		Application.Quit();
	}
	
	// 驾照考试（新手任务）
	private void ShowTask(GameObject button) {
		// The view's task count is refreshed after each award is collected.
		TaskController.Create(this, commonController, primaryView.UpdateTaskCount);
	}
	
	// 登录奖励
	private void ShowSignIn(GameObject button) {
		SignInController.Show(this, commonController, this.AfterSignIn, true);
	}
	
	private void AfterSignIn() {
		primaryView.UpdateTitleBarData();
		// Runs after the sign-in dialog so the title bar and the mark show the new state.
		UpdateLoginAwardMark();
	}
	
	// 今天还没签到时，登录奖励按钮上显示标记
	private bool UpdateLoginAwardMark() {
		int indexSignIn;
		int countSignInContinue;
		// The current local time is passed as seconds counted from DateTime ticks; both out values
		// are thrown away here.
		bool isNeedSignIn = SignInController.CheckSignIn(new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds, out indexSignIn, out countSignInContinue);
		primaryView.SetLoginAwardMark(isNeedSignIn ? 1 : 0);
		return isNeedSignIn;
	}
	
	// 试驾：有免费机会直接试驾，否则弹出试驾车礼包
	private void TestDrive(GameObject button) {
		// Only a value of exactly 1 counts as a free chance.
		if (1 == GameSettings.HasTestChance) {
			// Invoke finds the method by name, so renaming TestDriveInvoke breaks this call.
			Invoke("TestDriveInvoke", 0.1f);
		} else {
			GiftController.Create(commonController, this, null, GiftInfoModel.GetGiftInfoByCarId(GameSettings.TestCarId), null, 0, this.AfterTestDriveGift, null);
		}
	}
	
	protected void TestDriveInvoke() {
		// The scene changes only if PlayLevelTest returns true; CarView.entry tells the car scene
		// it was opened for a test drive.
		if (LevelInfoModel.PlayLevelTest()) {
			CarView.entry = (int)CarView.EntryEnum.test;
			SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneEnum.Primary, (int)SceneConstant.SceneEnum.Car);
		}
	}
	
	private void AfterTestDriveGift(GameObject button) {
		// Refreshes the test drive button after the gift dialog is done.
		primaryView.InitTestDrive();
	}
	
	// 礼包
	private void ShowGift(GiftInfo giftInfo, ImageButtonWidget button) {
		// The button's local position goes to the gift dialog, and UpdateBtnGift is handed over as
		// its callback.
		GiftController.Create(commonController, this, null, giftInfo, null, 0, primaryView.UpdateBtnGift, null, button.transform.localPosition);
	}
	
	private void ShowGiftFirstPay(GameObject button) {
		ShowGift(primaryView.FirstPayGift, primaryView.btnCharge);
	}
	
	private void ShowGiftSuperPack(GameObject button) {
		ShowGift(GiftInfoModel.GetSuperGiftInfo(), primaryView.btnGiftSuperPack);
	}
	
	private void ShowGiftItemPack(GameObject button) {
		ShowGift(GiftInfoModel.GetGiftInfoById(GiftInfoData.GIFT_ITEMPACK), primaryView.btnGiftItemPack);
	}
	
	private void ShowGiftRichPack(GameObject button) {
		ShowGift(primaryView.RichPackGift, primaryView.btnGiftRichPack);
	}
	
	private void ShowGiftBeginer(GameObject button) {
		ShowGift(GiftInfoModel.GetNewerGiftInfo(), primaryView.btnGiftBeginer);
	}
	
	private void ShowGiftAdvanced(GameObject button) {
		ShowGift(GiftInfoModel.GetAdvancedGiftInfo(), primaryView.btnGiftAdvanced);
	}
	
	private void ShowGiftDrift(GameObject button) {
		ShowGift(GiftInfoModel.GetDriftGiftInfo(), primaryView.btnGiftDrift);
	}
	
	private void ShowGiftSmall(GameObject button) {
		// Unlike the other gifts, no button position is passed.
		GiftController.Create(commonController, this, null, GiftInfoModel.GetSmallGiftInfo(), null, 0, primaryView.UpdateBtnGift, null);
	}
	
	// 兑换礼包：领取后不再显示
	private void ShowExchange(GameObject button) {
		GiftController.Create(commonController, this, null, GiftInfoModel.GetExchangeGiftInfo(), null, 0, this.AfterExchange, null);
	}
	
	/// <summary>
	/// Hides the exchange button once its gift has been received, as Start also does.
	/// </summary>
	private void AfterExchange(GameObject button) {
		if (GiftInfoModel.GetExchangeGiftInfo().IsGot) {
			primaryView.btnExchange.Hide();
		}
	}
	
	// 公告
	private void ShowNotice(GameObject button) {
		ComponentConstant.CreateAlert(commonController, this, GameSettings.NoticeContent);
	}
	
	// 客服
	private void ShowService(GameObject button) {
		ServiceController.Create(commonController, this);
	}
	
	// 评论
	private void Comment(GameObject button) {
		PlatformUtil.Comment();
	}
	
	// 助理升级
	private void ShowAssistant(GameObject button) {
		primaryView.Show4Assistant(commonController);
		primaryView.titleBar.ShowBtnBack();
		// The created object is kept on the view and cleared in AfterAssistant, which is handed
		// over as its callback.
		primaryView.ObjAssistantUpgrade = AssistantUpgradeController.Create(this.AfterAssistant, primaryView.titleBar);
	}
	
	private void AfterAssistant() {
		primaryView.ObjAssistantUpgrade = null;
		primaryView.Hide4Assistant();
		primaryView.UpdateTitleBarData();
	}
	
	// 选车（车库）
	private void ShowCarSelect(GameObject button) {
		AudioUtil.PlaySoundEffect(primaryView.soundContinue);
		CarView.entry = (int)CarView.EntryEnum.garage;
		SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneEnum.Primary, (int)SceneConstant.SceneEnum.Car);
	}
	
	// 单机闯关
	private void ShowOffline(GameObject button) {
		AudioUtil.PlaySoundEffect(primaryView.soundContinue);
		SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneEnum.Primary, (int)SceneConstant.SceneEnum.Level);
	}
	
	// 联网对战：先取得本期比赛信息
	private void ShowOnline(GameObject button) {
		AudioUtil.PlaySoundEffect(primaryView.soundContinue);
		// Both callbacks come back to this controller; the scene changes only on success.
		netController.RequestBattleInfo(this, this.RequestBattleInfoSuccess, this.RequestBattleInfoFail);
	}
	
	private void RequestBattleInfoSuccess() {
		// A success with no BattleInfo is handled as a failure.
		if (null == GameSettings.BattleInfo) {
			RequestBattleInfoFail();
			return;
		}
		SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneEnum.Primary, (int)SceneConstant.SceneEnum.BattleLevel);
	}
	
	private void RequestBattleInfoFail() {
		ComponentConstant.CreateAlert(commonController, this, i18n.GetString(756));
	}
	
	public static void Create(CommonController commonController) {
		GameObject obj = (GameObject)Instantiate(Resources.Load(Constant.RES_VIEW_PRIMARY));
		GameObject panelRoot = GameObject.FindGameObjectWithTag(Constant.TAG_PANEL_ROOT);
		obj.transform.parent = panelRoot.transform;
		obj.transform.localPosition = panelRoot.transform.localPosition;
		obj.transform.localScale = panelRoot.transform.localScale;
		obj.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
		// Init must run here, before Start, so that commonController is set when Start builds the
		// screen.
		obj.GetComponent<PrimaryController>().Init(commonController);
	}
}
