/*
 * Drives the battle lobby screen. Create instantiates the prefab and calls Init, which stores the
 * shared CommonController, hides its car view and builds one race entry per race with EnterBattle
 * as the entry callback. Awake wires the view's rank, reward and rule buttons to this controller.
 * Start then pushes the view, hands both controllers to the title bar, asks the server for reward
 * info and may open the online power gift. Leaving works the same way whether entering a battle or
 * going back: the view's move-out animation plays first and the scene is switched 0.1 s later
 * through Invoke.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleLevelController : AbstractController
{
	private CommonController commonController;
	private BattleLevelView battleLevelView;
	
	private List<ItemOptionTab> tabList;
	private NetController netController;

	private void Awake() {
		this.netController = this.gameObject.AddComponent<NetController>();
		this.battleLevelView = this.GetComponent<BattleLevelView>();
		Debug.Log("BattleInfo:" + GameSettings.BattleInfo.status);

		this.battleLevelView.delRank = ShowRank;
		this.battleLevelView.delReward = GetReward;
		this.battleLevelView.delRule = ShowRule;
	}

	private void Start() {
		this.PushView(this);
		this.battleLevelView.SetNeededController(this, commonController);
		// Both the success and the failure callback are the same view method, so the reward button
		// is enabled whether or not the request succeeds.
		this.netController.RequestRewardInfo(
				(Constant.VoidVoidDelegate)this.battleLevelView.InitMarkValue4Reward,
				(Constant.VoidVoidDelegate)this.battleLevelView.InitMarkValue4Reward
		);
		this.ShowGift();
	}

	public override void Update()
	{
		base.Update();
	}

	public void EnterBattle(GameObject button) {
		battleLevelView.MoveOut4Car();
		Invoke("EnterBattleInvoke", 0.1f);
	}

	protected void EnterBattleInvoke() {
		CarView.entry = (int)CarView.EntryEnum.battle;
		SceneConstant.ReplaceScene(this, 11, 20);
	}
	
	public void ShowRank(GameObject button) {
		OptionCommonController.Create(this.commonController, this, TabList, 0);
	}
	
	public void GetReward(GameObject button) {
		// Rewards can only be claimed once the battle is over; until then an alert is shown and
		// nothing else happens.
		if (!GameSettings.BattleInfo.IsOver) {
			ComponentConstant.CreateAlert(this.commonController, this, i18n.GetString(757));
			return;
		}
		
		List<EntityReward> rewards = GameSettings.BattleReward2Get();
		if (rewards != null) {
			BattleRewardController.Create(this, this.commonController, rewards);
		} else {
			ComponentConstant.CreateAlert(this.commonController, this, i18n.GetString(758));
			return;
		}
	}
	
	protected void GetRewardConfirm(GameObject button) {
		this.battleLevelView.Hide4Gift();
		GameSettings.BattleRewardGot();
		this.battleLevelView.InitMarkValue4Reward();
	}
	
	protected void GetRewardCancel(GameObject button) {
		this.battleLevelView.Hide4Gift();
	}

	public void ShowRule(GameObject button) {
		// The last argument equals the list position of the extra tab that TabList appends after
		// the race tabs: with three races the race tabs sit at 0 to 2 and the appended tab at 3.
		OptionCommonController.Create(this.commonController, this, TabList, GameSettings.BattleInfo.raceList.Count);
	}
	
	public void Init(CommonController controller) {
		this.commonController = controller;
		if (this.commonController) {
			this.commonController.HideCarView();
		}
		this.battleLevelView.InitRaceList(EnterBattle);
	}
	
	public override void Back(GameObject button) {
		battleLevelView.MoveOut();
		Invoke("BackInvoke", 0.1f);
	}

	protected void BackInvoke() {
		SceneConstant.ReplaceLastScene(this);
	}
	
	// Static Method

	public static void Create(CommonController commonController) {
		GameObject viewObject = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewBattleLevel"));
		BattleLevelController controller = viewObject.GetComponent<BattleLevelController>();
		controller.Init(commonController);
	}
	
	// Getters and Setters
	
	private List<ItemOptionTab> TabList {
		get {
			// Built once, on first access, from the race list at that moment; later changes to
			// raceList do not reach the cached list.
			if (tabList == null) {
				tabList = new List<ItemOptionTab>();
				foreach (EntityRaceInfo info in GameSettings.BattleInfo.raceList) {
					tabList.Add(new ItemOptionTab(
							info.OptionTabIndex,
							200,
							battleLevelView.iconModeAtlas,
							info.IconImg,
							new Vector3(62, 0, 0),
							info.ModeName,
							new Vector3(83, -3, 0)
					));
				}
				tabList.Add(new ItemOptionTab(4, 160, null, null, null, i18n.GetString(754), new Vector3(80, -3, 0)));
			}
			return tabList;
		}
	}

	public BattleLevelView BattleLevelView {
		get {
			return this.battleLevelView;
		}
	}

	public void ShowGift() {
		CarInfo carInfoTai = CarInfoModel.GetCarInfo(7);
		bool locked = GameSettings.GetCarLocked(carInfoTai);
		if (!locked) {
			return;
		}

		GiftInfo giftOnlinePower = GiftInfoModel.GetOnlinePower();
		if (!giftOnlinePower.IsGot) {
			GiftController.Create(
				this.commonController,
				this,
				null,
				GiftInfoModel.GetOnlinePower(),
				null,
				0,
				null,
				null
			);
		}
	}
}
