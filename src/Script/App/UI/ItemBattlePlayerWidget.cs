/*
 * Shows one slot of a battle lobby, where index 0 is the local hero and higher indices are
 * opponents taken from the selected level's player array. Each slot moves from waiting, to
 * readying (portrait, name and car shown), to ready (the ready label swapped for an icon). The
 * hero slot starts ready.
 */
using UnityEngine;

public class ItemBattlePlayerWidget : AbstractWidget {

	public UISprite background;
	public GameObject panWait;
	public UILabel labelWait;
	public GameObject panReady;
	public UISprite imgHead;
	public UILabel labelNamePlayer;
	public UILabel labelNameCar;
	public UISprite imgCar;
	public UILabel labelReady;
	public UISprite imgReady;

	private static Color COLOR_READY = new Color(0.0f, 0.4f, 1.0f);
	private static Color COLOR_HERO = new Color(0.0f, 0.8f, 1.0f);
	private static Color COLOR_WAIT = new Color(0.4f, 0.4f, 0.4f);

	private int index;
	private PlayerInfo playerInfo;

	public override void Start () {
		base.Start();
	}

	public ItemBattlePlayerWidget Init(int index) {
		this.index = index;
		imgCar.spriteName = string.Empty;
		if(index == 0) {
			ShowReadyed();
		} else {
			ShowWaiting();
			// Opponent i uses PlayerArray[i - 1] because slot 0 is the hero.
			playerInfo = LevelInfoModel.GetSelected().PlayerArray[index - 1];
		}
		return this;
	}
	
	public void ShowWaiting() {
		background.color = COLOR_WAIT;
		panWait.SetActive(true);
		panReady.SetActive(false);
		labelWait.text = i18n.GetString(766);
	}

	// 魔数
	public void ShowReadying() {
		panWait.SetActive(false);
		panReady.SetActive(true);
		if(index == 0) {
			background.color = COLOR_HERO;
			imgHead.spriteName = GameSettings.HeroHead;
			labelNamePlayer.text = GameSettings.HeroName;
			labelNameCar.text = i18n.GetString(CarInfoModel.GetSelected().NameId);
			imgCar.spriteName = GameData.ItemImgEnum.item_CAR_.ToString() + CarInfoModel.GetSelected().Alias;
		} else {
			background.color = COLOR_READY;
			imgHead.spriteName = playerInfo.ImgHead;
			if(string.IsNullOrEmpty(playerInfo.Name)) {
				// The random name is stored back on the player info, so later calls show the same
				// name.
				playerInfo.Name = UserInfoModel.GetRandomName();
			}
			labelNamePlayer.text = playerInfo.Name;
			labelNameCar.text = i18n.GetString(playerInfo.CarInfo.NameId);
			imgCar.spriteName = GameData.ItemImgEnum.item_CAR_.ToString() + playerInfo.CarInfo.Alias;
		}
		labelReady.gameObject.SetActive(true);
		labelReady.text = i18n.GetString(767);
		imgReady.gameObject.SetActive(false);
	}

	public void ShowReadyed() {
		// Readying is filled in first when the slot jumps straight from waiting.
		if(!panReady.activeSelf) {
			ShowReadying();
		}
		labelReady.gameObject.SetActive(false);
		imgReady.gameObject.SetActive(true);
	}

	public void UpdateHeroInfo() {
		imgHead.spriteName = GameSettings.HeroHead;
		labelNamePlayer.text = GameSettings.HeroName;
	}
	
	public static ItemBattlePlayerWidget Create(GameObject parent, int index) {
		GameObject go = Instantiate(Resources.Load("Prefab/Component/ItemBattlePlayer")) as GameObject;
		go.transform.parent = parent.transform;
		// Integer division pairs the slots into rows, with even indices on the left and odd ones
		// on the right. Index 0 gives x -210, y 80; index 2 gives x -260, y 0; index 5 gives x
		// 210, y -80. The middle row therefore sits wider.
		int posX = 260 - Mathf.Abs(index / 2 - 1) * 50;   // 魔数
		int posY = (1 - index / 2) * 80;  // 魔数
		go.transform.localPosition = new Vector3((index % 2 == 0) ? -posX : posX, posY, 0);
		go.transform.localScale = parent.transform.localScale;
		go.transform.localEulerAngles = parent.transform.localEulerAngles;
		return go.GetComponent<ItemBattlePlayerWidget>().Init(index);
	}
}
