/*
 * Shows the matching screen. Awake sets the mode name and the entry fee, using a coin or diamond
 * icon taken from the selected level's BuyInfo, and Start hides the mask and locks the start
 * button. When race info arrives, InitPlayerList puts the hero in slot 0 and adds one widget per
 * opponent, then simulates their readiness with timed Invoke calls. The start button unlocks once
 * every opponent reports ready, or at once when there are no opponents. PlayAnimationOfCoin plays
 * the fee animation after a purchase.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleMatchingView : AbstractView
{
	private BuyInfo buyInfo;

	private List<ItemBattlePlayerWidget> itemPlayerList = new List<ItemBattlePlayerWidget>();
	private ItemBattlePlayerWidget itemHero;
	private List<int> list2Readying = new List<int>();
	private List<int> list2Readyed = new List<int>();
	private int countReadyed;

	public GameObject mask;
	public UIWidget background;
	public UILabel labelModeName;
	
	public GameObject imgLoading;
	public UILabel labelMatching;
	
	public GameObject panMain;
	public GameObject imgVS;
	
	public GameObject panCost;
	public UILabel labelBattleFee;
	public UISprite imgCoin;
	public UILabel txtBattlFee;
	
	public LabelButtonWidget btnStart;
	public GameObject[] btnEffectArray;
	
	public UIEventListener.VoidDelegate delStart;

	void Awake() {
		if (LevelInfoModel.GetSelected().RaceOfBattleInfo != null) {
			labelModeName.text = LevelInfoModel.GetSelected().RaceOfBattleInfo.ModeName;
		}

		this.btnStart.SetLabel(322);
		this.labelBattleFee.text = i18n.GetString(768) + i18n.GetString(573);

		this.buyInfo = LevelInfoModel.BuyInfoMap4Battle[LevelInfoModel.GetSelected().ModeId];
		if (this.buyInfo != null) {
			// Only the COI and DIA currency types change the icon; any other type keeps the
			// prefab's sprite.
			if (this.buyInfo.TypeCurrency.Equals(GameData.CurrencyTypeEnum.COI.ToString())) {
				this.imgCoin.spriteName = GameData.ItemImgEnum.item_coin.ToString();
			} else if (this.buyInfo.TypeCurrency.Equals(GameData.CurrencyTypeEnum.DIA.ToString())) {
				this.imgCoin.spriteName = GameData.ItemImgEnum.item_diamond.ToString();
			}
			this.txtBattlFee.text = this.buyInfo.Currency.ToString();
		}
	}

	// Use this for initialization
	void Start () {
		HideMask();
		DisableBtnStart();
	}
	
	public void InitPlayerList() {
		ParticleConstant.ShowEffectPropBG(this.panMain, panMain.transform, imgVS, background, "Prefab/Particle/EffectProp01", 2.0f);
		
		this.itemHero = ItemBattlePlayerWidget.Create(panMain, 0);
		if (LevelInfoModel.GetSelected().PlayerArray.Length > 0) {
			for (int i = 0; i < LevelInfoModel.GetSelected().PlayerArray.Length; i++) {
				ItemBattlePlayerWidget itemPlayerWidget = ItemBattlePlayerWidget.Create(panMain, i + 1);
				itemPlayerList.Add(itemPlayerWidget);
				list2Readying.Add(i);
			}
			
			// Each delay is drawn at or after the previous one, so readying is staggered: 0.2 may
			// become 0.7, and the next delay then lands between 0.7 and 1.7.
			float invokeSeconds = 0.2f;
			for (int i = 0; i < LevelInfoModel.GetSelected().PlayerArray.Length; i++) {
				invokeSeconds = Random.Range(invokeSeconds, invokeSeconds + 1.0f);
				Invoke("SimulateBattleOfReadying", invokeSeconds);
			}
			// The counter is reset here; the scheduled calls only run on later frames, after this
			// line.
			countReadyed = 0;
		}else{
			EnableBtnStart();
		}
	}

	protected void SimulateBattleOfReadying() {
		// Each call moves the first waiting player to the readied list and schedules one readied
		// call 0 to 2 s later, so every player gets one of each.
		if (list2Readying.Count > 0) {
			itemPlayerList[list2Readying[0]].ShowReadying();
			list2Readyed.Add(list2Readying[0]);
			list2Readying.RemoveAt(0);
			Invoke("SimulateBattleOfReadyed", Random.Range(0, 2.0f));
		}
	}
	
	protected void SimulateBattleOfReadyed() {
		if (list2Readyed.Count > 0) {
			// Picks any player that has not yet reported ready, at random (the int Range excludes
			// its max), so the ready order differs from the readying order.
			int index = Random.Range(0, list2Readyed.Count);
			itemPlayerList[list2Readyed[index]].ShowReadyed();
			list2Readyed.RemoveAt(index);
			countReadyed++;
			if (countReadyed == itemPlayerList.Count) {
				EnableBtnStart();
			}	
		}
	}

	public void UpdateHeroInfo() {
		if (null != itemHero) {
			itemHero.UpdateHeroInfo();
		}
	}

	public void DisableBtnStart() {
		this.imgLoading.SetActive(true);
		this.labelMatching.text = i18n.GetString(764);
		// Clearing the delegate keeps clicks from starting a battle while matching is still shown.
		this.btnStart.SetDelegate(null);
		this.btnStart.Disabled();
		this.panCost.SetActive(false);
		foreach (GameObject btnEffect in btnEffectArray) {
			btnEffect.SetActive(false);
		}
	}
	
	public void EnableBtnStart() {
		this.imgLoading.SetActive(false);
		this.labelMatching.text = i18n.GetString(765);
		this.btnStart.SetDelegate(delStart);
		this.btnStart.Enabled();
		this.panCost.SetActive(true);
		foreach (GameObject btnEffect in btnEffectArray) {
			btnEffect.SetActive(true);
		}
	}
	
	public void HideMask() {
		this.mask.SetActive(false);
	}
	
	public void ShowMask() {
		this.mask.SetActive(true);
	}

	public void PlayAnimationOfCoin() {
		TweenPosition tweenPos = this.panCost.AddComponent<TweenPosition>();
		tweenPos.from = panCost.transform.localPosition;
		tweenPos.to = tweenPos.from + new Vector3(0, 30, 0);
		tweenPos.method = UITweener.Method.EaseOut;
		tweenPos.duration = 0.5f;

		// GetComponentsInChildren also returns panCost's own transform, so the whole panel fades
		// over 0.4 s after a 0.1 s delay and finishes together with the 0.5 s move.
		foreach (Transform trans in panCost.GetComponentsInChildren<Transform>()) {
			TweenAlpha tweenAlpha = trans.gameObject.AddComponent<TweenAlpha>();
			tweenAlpha.from = 1.0f;
			tweenAlpha.to = 0.0f;
			tweenAlpha.duration = 0.4f;
			tweenAlpha.delay = 0.1f;
		}
	}

	public BuyInfo BuyInfo {
		get { return this.buyInfo; }
	}
}
