/*
 * Creates and fills one item slot of a gift dialog. Create instantiates the prefab under the given
 * parent, places it by gift type and then calls Init. Init picks the item's sprite and a localized
 * name from its item type. For special packs it also shows a buy button that hands the owning gift
 * back through the delegate.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 礼包item控制类
/// </summary>
public class ItemGiftWidget : AbstractWidget {
	public static void Create(GameObject parent, int index, int count, GiftItemInfo info, string giftType,
		GiftInfo giftInfo = null, Constant.VoidObjDelegate delGet = null){
		GameObject widget = (GameObject)Instantiate(
			Resources.Load("Prefab/Component/ItemGift"));
		widget.transform.parent = parent.transform;
		if(giftType.Equals(GiftInfo.TypeEnum.superpack.ToString()) ||
			giftType.Equals(GiftInfo.TypeEnum.richpack.ToString())){ //超值大礼包
			// Two-column grid: column from index % 2, row from index / 2. For example, index 3
			// goes to x = 130 + 90 = 220 and y = 20 - 90 = -70, scaled to 0.75 of the parent.
			int x = 130 + 90 * (index % 2);
			int y = 20 - 90 * (index / 2);
			widget.transform.localPosition = new Vector3(x, y, 0);
			widget.transform.localScale = Vector3.Scale(
				parent.transform.localScale, new Vector3(0.75f, 0.75f, 0.75f));
			
		}else if(giftType.Equals(GiftInfo.TypeEnum.speacilpack.ToString())){ //特惠组合包
			widget.transform.localPosition = new Vector3(
				Utils.GetPositionOfList(index, count, 180), -18, 0);
			widget.transform.localScale = parent.transform.localScale;
			
		}else{
			widget.transform.localPosition = new Vector3(
				Utils.GetPositionOfList(index, count, 180), 0, 0);
			widget.transform.localScale = parent.transform.localScale;
		}
		
		widget.transform.localEulerAngles = parent.transform.localEulerAngles;
		 
		widget.GetComponent<ItemGiftWidget>().Init(info, giftType, giftInfo, delGet);
	}
	
	private GiftInfo giftInfo;
	private Constant.VoidObjDelegate delGet;
	
	public UIWidget background;
	public UISprite imgItem;
	public UILabel labelItemName;
	public IconButtonWidget btnBuy;
	
	public override void Start () {
		base.Start();
	}
	
	public void Init(GiftItemInfo info, string giftType, GiftInfo giftInfo, Constant.VoidObjDelegate delGet){
		this.giftInfo = giftInfo;
		this.delGet = delGet;
		
		// The particle background is added for every gift type except super and rich packs.
		if(!giftType.Equals(GiftInfo.TypeEnum.superpack.ToString()) &&
			!giftType.Equals(GiftInfo.TypeEnum.richpack.ToString())){ //超值大礼包
			ParticleConstant.ShowEffectPropBG03(gameObject, transform.parent,
			imgItem.gameObject, background);
		}

		string itemType = info.Type;
		int count = info.Count;	

		string img = string.Empty;
		string name = string.Empty;
		if(itemType.Equals(GameData.ItemTypeEnum.coin.ToString())){
			img = GameData.ItemImgEnum.item_coin.ToString();
			// Names follow the pattern of a type string, a space, string 572 and then the count.
			name = i18n.GetString(5) + " " + i18n.GetString(572) + count;
			
		}else if(itemType.Equals(GameData.ItemTypeEnum.diamond.ToString())){
			img = GameData.ItemImgEnum.item_diamond.ToString();
			name = i18n.GetString(6) + " " + i18n.GetString(572) + count;
			
		}else if(itemType.Equals(GameData.ItemTypeEnum.gas.ToString())){
			img = GameData.ItemImgEnum.item_gas.ToString();
			name = i18n.GetString(7) + " " + i18n.GetString(572) + count;
			
		}else if(itemType.Equals(GameData.ItemTypeEnum.n2o.ToString())){
			img = GameData.ItemImgEnum.item_n2o.ToString();
			name = i18n.GetString(8) + " " + i18n.GetString(572) + count;
			
		}else if(itemType.Equals(GameData.ItemTypeEnum.dash.ToString())){
			img = GameData.ItemImgEnum.item_dash.ToString();
			name = i18n.GetString(9) + " " + i18n.GetString(572) + count;
			
		}else if(itemType.Equals(GameData.ItemTypeEnum.magnet.ToString())){
			img = GameData.ItemImgEnum.item_magnet.ToString();
			name = i18n.GetString(10) + " " + i18n.GetString(572) + count;

		}else if(itemType.Equals(GameData.ItemTypeEnum.car.ToString())){
			// For car items, Count is used as the item id for the car lookup. If no car matches,
			// img and name stay empty.
			List<CarInfo> carInfoList = CarInfoModel.GetCarInfoListByItemId(count);
			CarInfo carInfo = carInfoList.Count > 0? carInfoList[0] : null;
			
			if(carInfo != null){
				name = i18n.GetString(carInfo.NameId);
				img = GameData.ItemImgEnum.item_CAR_.ToString() + carInfo.Alias;
			}
			
		}else if(itemType.Equals(GameData.ItemTypeEnum.chapter.ToString())){
			img = GameData.ItemImgEnum.item_chapter.ToString();
			name = i18n.GetString(201);
		}
		
		// For special packs, the space and string 572 are cut out of the name, and a yellow
		// NGUI-colored suffix is appended, built from string 572, a fixed 10 and string 576. This
		// branch needs a non-null giftInfo for the buy button's price.
		if(giftType.Equals(GiftInfo.TypeEnum.speacilpack.ToString())){ //特惠组合包
			name = name.Replace(" " + i18n.GetString(572), string.Empty);
			name += "[ffff00]" + i18n.GetString(572) 
				+ 10 + i18n.GetString(576) + "[-]";
			
			btnBuy.Show();
			btnBuy.ShowCurrencyContent(giftInfo.BuyInfo);
			btnBuy.SetDelegate(GetGift);
		}
		
		imgItem.spriteName = img;
		labelItemName.text = name;
	}
	
	/// <summary>
	/// Passes the whole owning gift, not the single item, to the callback. It does nothing when no
	/// callback was given.
	/// </summary>
	public void GetGift(GameObject button){
		if(delGet != null){
			delGet(giftInfo);
		}
	}
}
