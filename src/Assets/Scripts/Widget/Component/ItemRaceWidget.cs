/*
 * One card in the race list. Create instantiates the ItemRace prefab under a parent and places it
 * horizontally by index and count. Init then binds the card to the race at that index in the
 * current battle and shows its mode, colours, particle effect, status text and win/lose record.
 * Clicks go through EnterRace, which acts only while the battle is playing.
 */
using UnityEngine;

public class ItemRaceWidget : AbstractWidget {

	public GameObject panMain;
	public UISprite background;
	public UISprite imgMode;
	public UILabel labelMode;
	public UISprite descBG;
	public UILabel descLabel;
	public UILabel labelResult;



	private EntityRaceInfo raceInfo;
	
	private UIEventListener.VoidDelegate delEnterRace;

	private static Color COLOR_BATTLE_PLAYING = new Color(1f, 1f, 0f, 0.8f);
	private static Color COLOR_BATTLE_OVER = new Color(0.6f, 0.6f, 0.6f, 0.8f);

	void Awake(){
		// Clears the prefab's sprite so nothing shows until Init sets the mode image.
		this.imgMode.spriteName = string.Empty;
	}

	
	public override void Start(){
		base.Start();
		SetDelegate(EnterRace);
	}

	public void EnterRace(GameObject button){
		if (BattleInfoModel.BattleInfo.IsPlaying) {
			// Set before the callback runs so that the callback sees the chosen level.
			LevelInfoModel.AppointedLevel = this.raceInfo.LevelInfo;
			this.delEnterRace(button);
		}
	}
	
	public ItemRaceWidget Init(int index, UIEventListener.VoidDelegate delEnterRace){
		// With no races nothing is bound; otherwise index must lie within raceList or the list
		// indexer throws.
		if (null != BattleInfoModel.BattleInfo.raceList 
			&& BattleInfoModel.BattleInfo.raceList.Count > 0) {
			this.raceInfo = BattleInfoModel.BattleInfo.raceList[index];
			this.delEnterRace = delEnterRace;

			this.objEffect = ParticleConstant.ShowEffectPropBG(gameObject, transform.parent, imgMode.gameObject, background, raceInfo.ResEffect, 2f);

			this.background.color = this.raceInfo.BgColor;
			this.imgMode.spriteName = this.raceInfo.ModeImg;
			this.labelMode.text = this.raceInfo.ModeName;
			// A battle that is only ready leaves the description as it is.
			if(BattleInfoModel.BattleInfo.IsPlaying){
				this.descBG.color = COLOR_BATTLE_PLAYING;
				this.descLabel.text = this.raceInfo.CountPlayerShow;
			} else if(BattleInfoModel.BattleInfo.IsOver){
				this.descBG.color = COLOR_BATTLE_OVER;
				this.descLabel.text = i18n.GetString(760);
			}

			this.labelResult.text = string.Format(i18n.GetString(762), GameSettings.GetCountLevelWin(this.raceInfo.LevelInfo), GameSettings.GetCountLevelLose(this.raceInfo.LevelInfo));
		}
		return this;
	}

	private GameObject objEffect;
	
	public static ItemRaceWidget Create(GameObject parent, int index, int count, UIEventListener.VoidDelegate delEnterBattle){
		GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemRace"));
		obj.transform.parent = parent.transform;
		// Spacing 240 is passed to Utils.GetPositionOfList; scale and rotation are copied from the
		// parent.
		obj.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, count, 240), 0f, 0f);
		obj.transform.localScale = parent.transform.localScale;
		obj.transform.localEulerAngles = parent.transform.localEulerAngles;

		return obj.GetComponent<ItemRaceWidget>().Init(index, delEnterBattle);
	}

	public void ShowEffect(){
		// objEffect stays null until Init has created the effect.
		if(null != this.objEffect){	this.objEffect.SetActive(true);	}
	}

	public void HideEffect(){
		if(null != this.objEffect){	this.objEffect.SetActive(false);	}
	}
}
