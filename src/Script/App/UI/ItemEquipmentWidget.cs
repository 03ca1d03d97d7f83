/*
 * Shows one equipment item for purchase, with its image, name, description, price button and a
 * corner mark holding the player's current count. Create instantiates the prefab, and Init looks
 * up the equipment and buy data by index. The buy button calls BuyRequest; on success, BuySuccess
 * logs an analytics event, refreshes the count and shows a toast.
 */
using UnityEngine;

public class ItemEquipmentWidget : AbstractWidget {
	
	private static string TAG = "ItemEquipmentWidget";

	private AbstractController parentController;
	private EquipInfo info;
	private BuyInfo buyInfo;
	private string uMengVal;

	public UIWidget background;
	public UISprite imgItem;
	public ParticleWidget effectProp;
	public ItemMarkCornerWidget markCorner;
	public UILabel labelItemName;
	public UILabel labelItemDesc;
	public IconButtonWidget btnBuy;

	public override void Start () {
		base.Start();
		btnBuy.SetDelegate(BuyRequest);
	}

	public void BuyRequest(GameObject button) {
		Payment.Log(TAG, "BuyRequest:" + buyInfo.Id);
		BuyInfoModel.Buy(buyInfo, i18n.GetString(info.NameId),
			parentController, BuySuccess, null);		
	}
	
	private void BuySuccess(string msg) {
		Payment.Log(TAG, "BuySuccess:" + msg);
		// Only magnet, N2O and dash items set uMengVal in UpdateInfo, so other items log no event.
		// The event value is the selected level id formatted as two digits.
		if(!string.IsNullOrEmpty(uMengVal)) {
			UMengConstant.OnEvent("Exchange", string.Format(uMengVal, Utils.FormatDoubleDigit(
				LevelInfoModel.GetSelected().Id)));
		}
		// UpdateInfo re-reads the stored count from GameSettings, so the mark shows it after the
		// purchase.
		UpdateInfo();
		ToastWidget.Toast(msg);
	}

	public ItemEquipmentWidget Init(AbstractController parentController, int index) {
		info = EquipInfoModel.GetInfo(index);
		this.parentController = parentController;
		buyInfo = BuyInfoModel.GetInfo(info.BuyId);
		imgItem.spriteName = info.ImgEquip;
		//播放道具出现该粒子效果
		ParticleConstant.ShowEffectPropBG01(gameObject, transform.parent.transform.parent, imgItem.gameObject, background);
		// When buy data exists, the name is followed by localized string 572 and the bundle's item
		// count.
		labelItemName.text = null != buyInfo ?
			i18n.GetString(info.NameId) + " " + i18n.GetString(572) + " " + buyInfo.ItemCount : i18n.GetString(info.NameId);
		labelItemDesc.text = i18n.GetString(info.DescId);
		btnBuy.ShowCurrencyContent(info.BuyId);
		
		UpdateInfo();
		return this;
	}

	public void UpdateInfo() {
		string type = info.Type;
		// Any type outside the five listed leaves the mark at 0.
		int value = 0;  //魔数
		if(type.Equals(GameData.ItemTypeEnum.coin.ToString())) {
			value = GameSettings.CountCoin;
		} else if(type.Equals(GameData.ItemTypeEnum.magnet.ToString())) {
			value = GameSettings.CountMagnet;
			uMengVal = "Fit_Magnet_{0}";  // 魔数
		} else if(type.Equals(GameData.ItemTypeEnum.diamond.ToString())) {
			value = GameSettings.CountDiamond;
		} else if(type.Equals(GameData.ItemTypeEnum.n2o.ToString())) {
			value = GameSettings.CountN2O;
			uMengVal = "Fit_N2_{0}";  // 魔数
		} else if(type.Equals(GameData.ItemTypeEnum.dash.ToString())) {
			value = GameSettings.CountDash;
			uMengVal = "Fit_Spurt_{0}";  // 魔数
		}
		markCorner.SetValue(value);
	}

	// 魔数
	public static ItemEquipmentWidget Create(AbstractController parentController, GameObject parent, int index, int count) {
		GameObject go = Instantiate(Resources.Load("Prefab/Component/ItemEquipment")) as GameObject;
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, count, 200), 0, 0);
		go.transform.localScale = parent.transform.localScale;
		go.transform.localEulerAngles = parent.transform.localEulerAngles;
		return go.GetComponent<ItemEquipmentWidget>().Init(parentController, index);
	}
}
