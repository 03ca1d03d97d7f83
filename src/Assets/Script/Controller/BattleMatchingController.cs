/*
 * Runs the matching screen shown before a battle starts. Create parents the prefab under PanelRoot
 * and places it at its SwitchWidget's out position when it has one. It then calls Init with the
 * CarController and CarView found on UIRoot and pushes the screen onto that CarController's view
 * stack. Init requests race info, which fills the player list on success or shows an alert that
 * backs out on failure. Pressing start buys the entry through BuyInfoModel; battleStarted is set
 * only after a successful purchase, and 0.5 s later the caller's delStartGame runs.
 */
using System.Collections.Generic;
using UnityEngine;

// 比赛匹配界面的调用者
public class BattleMatchingController : AbstractController
{
	private AbstractController parentController;
	private CarView carView;
	private BattleMatchingView battleMatchingView;
	private NetController netController;
	
	// 切换进入游戏界面
	private bool battleStarted;
	
	private UIEventListener.VoidDelegate delStartGame;

	private void Awake() {
		this.netController = this.gameObject.AddComponent<NetController>();
		this.battleMatchingView = this.GetComponent<BattleMatchingView>();

		this.battleMatchingView.delStart = StartBattle;
	}
	
	// Use this for initialization
	void Start () {
	
	}

	private void StartBattle(GameObject button) {
		AudioUtil.PlaySoundEffect(this.carView.soundContinue);
		BuyInfoModel.Buy(
			this.battleMatchingView.BuyInfo,
			this.battleMatchingView.BuyInfo.ItemName,
			this.parentController,
			StartBattleSuccess,
			null
		);
	}

	private void StartBattleSuccess(string msg) {
		this.battleStarted = true;
		this.battleMatchingView.ShowMask();
		this.battleMatchingView.PlayAnimationOfCoin();
		// The 0.5 s delay matches the coin animation in BattleMatchingView.PlayAnimationOfCoin, a
		// 0.4 s fade after a 0.1 s delay.
		Invoke("StartBattleInvoke", 0.5f);
	}
	
	protected void StartBattleInvoke() {
		int battleId = GameSettings.LastBattleId;
		int matchType = LevelInfoModel.GetSelected().RaceOfBattleInfo.matchType;
		UMengConstant.OnEvent("Battle", string.Format("Battle_{0}_{1}_Play", Utils.FormatDoubleDigit(battleId), matchType));
		UMengConstant.CheckFirstIntoBattle(battleId, matchType);

		this.delStartGame(null);
	}
	
	private void Init(AbstractController controller, CarView carView, UIEventListener.VoidDelegate delStartGame) {
		this.parentController = controller;
		this.carView = carView;
		this.delStartGame = delStartGame;
		this.carView.titleBar.GetComponent<SwitchWidget>().In();
		
		netController.RequestRaceInfo((Constant.VoidVoidDelegate)battleMatchingView.InitPlayerList, RequestRaceInfoFail);
	}
	
	public void RequestRaceInfoFail() {
		// The alert's confirm and cancel callbacks both go to Back, so dismissing it either way
		// leaves the screen.
		ComponentConstant.CreateAlert(null, this.parentController, i18n.GetString(756), this.Back, this.Back);
	}

	// Interface implements
	
	public override void Back(GameObject button) {
		// Once a purchase has succeeded Back does nothing, and the screen stays until delStartGame
		// runs.
		if (!this.battleStarted) {
			this.MoveOut4Car();
			Invoke("BackInvoke", 0.1f);
		}
	}
	
	public void MoveOut4Car() {
		this.carView.titleBar.GetComponent<SwitchWidget>().Out();
		this.GetComponent<SwitchWidget>().Out();
	}
	
	/// <summary>
	/// Runs 0.1 s after MoveOut4Car, so the switch-out animation has started before the view is
	/// removed.
	/// </summary>
	protected void BackInvoke() {
		this.carView.Hide4Battle();
		this.Remove();
	}
	
	// Static Method

	public static void Create(UIEventListener.VoidDelegate delStartGame) {
		GameObject viewObject = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewBattleMatching"));
		GameObject uiRootObject = GameObject.FindGameObjectWithTag("UIRoot");
		GameObject panelRootObject = GameObject.FindGameObjectWithTag("PanelRoot");
		viewObject.transform.parent = panelRootObject.transform;

		SwitchWidget sw = viewObject.GetComponent<SwitchWidget>();
		if (null == sw) {
			viewObject.transform.localPosition = panelRootObject.transform.localPosition;
		} else {
			viewObject.transform.localPosition = sw.posOut;
		}
		viewObject.transform.localScale = panelRootObject.transform.localScale;
		viewObject.transform.localEulerAngles = panelRootObject.transform.localEulerAngles;
		BattleMatchingController controller = viewObject.GetComponent<BattleMatchingController>();
		controller.Init(uiRootObject.GetComponent<CarController>(), uiRootObject.GetComponent<CarView>(), delStartGame);
		AbstractController panel = viewObject.GetComponent<BattleMatchingController>();
		uiRootObject.GetComponent<CarController>().PushView(panel);
	}
}
