/*
 * Builds the battle lobby view. Awake fills the title texts and button labels, Start binds the
 * button delegates set by BattleLevelController, and InitRaceList creates one race widget per race
 * under panMatch. The remaining methods slide parts of the view in or out and toggle the race
 * widget effects around the gift dialog.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleLevelView : AbstractView {
	// Members class
	private List<ItemRaceWidget> raceWidgetList;
	
	// Members inspector
	public TitleBarInfoWidget titleBar;

	public GameObject panMain;
	public UILabel labelTitleName;
	public UILabel labelTitleDesc;
	
	public GameObject panMatch;

	public LabelButtonWidget btnRank;
	public LabelButtonWidget btnReward;
	public LabelButtonWidget btnRule;

	public List<SwitchWidget> switchList;

	public UIAtlas iconModeAtlas;
	
	public UIEventListener.VoidDelegate delRank;
	public UIEventListener.VoidDelegate delReward;
	public UIEventListener.VoidDelegate delRule;

	private void Awake() {
		this.labelTitleName.text = BattleInfoModel.BattleInfo.name;
		this.labelTitleDesc.text = BattleInfoModel.BattleInfo.TimeShow;

		// The rank button's label switches once the battle has ended.
		if (!GameSettings.BattleInfo.IsEnd) {
			this.btnRank.SetLabel(747);
		} else {
			this.btnRank.SetLabel("公告");
		}

		this.btnReward.SetLabel(753);
		this.btnRule.SetLabel(754);
	}

	private void Start() {
		// The delegates are read in Start rather than Awake because the controller assigns them in
		// its own Awake, and Unity runs both Awake methods before either Start.
		this.btnRank.SetDelegate(delRank);
		this.btnReward.SetDelegate(delReward);
		this.btnRule.SetDelegate(delRule);

		// The reward button starts disabled; InitMarkValue4Reward enables it once the reward
		// request finishes.
		this.btnReward.Disabled(false);
	}

	// Methods implements
	
	public void InitRaceList(UIEventListener.VoidDelegate delEnterBattle) {
		int modeCount = BattleInfoModel.RaceCount;
		this.raceWidgetList = new List<ItemRaceWidget>();
		
		for (int i = 0; i < modeCount; i++) {
			this.raceWidgetList.Add(
					ItemRaceWidget.Create(this.panMatch, i, modeCount, delEnterBattle)
			);
		}
	}
	
	public void InitMarkValue4Reward() {
		this.btnReward.Enabled(false);
	}
	
	// Interface implements
	public void SetNeededController(AbstractController controller, CommonController commonController) {
		this.titleBar.SetNeededController(controller, commonController);
	}

	public void MoveIn() {
		foreach (SwitchWidget switchWidget in switchList) {
			switchWidget.In();
		}
	}
	
	public void MoveOut() {
		foreach (SwitchWidget switchWidget in switchList) {
			switchWidget.Out();
		}
	}
	
	public void MoveOut4Car() {
		this.titleBar.GetComponent<SwitchWidget>().Out();
		this.panMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1000, 0, 0);
	}

	public void Show4Gift() {
		// raceWidgetList is set only by InitRaceList, so this method and Hide4Gift need
		// InitRaceList to have run first.
		foreach (ItemRaceWidget widget in raceWidgetList) {
			widget.HideEffect();
		}
	}

	public void Hide4Gift() {
		foreach (ItemRaceWidget widget in raceWidgetList) {
			widget.ShowEffect();
		}
	}
}
