/*
 * Shows one goods entry in the store. Create loads the prefab, places it under the parent at a
 * horizontal slot for its index and hands it to Init. Init fills the image, the texts, the
 * discount and the currency from the ShopInfo. Start runs after that and wires the buy button. A
 * press passes the ShopInfo to the delBuy callback given by the caller.
 */
using UnityEngine;
using static GameData;

/// <summary>
/// 商店中的一件商品：图标、名称、说明、折扣和购买按钮
/// </summary>
public class ItemStoreGoodsWidget : AbstractWidget {
	private const float ITEM_GAP = 220f;
	
	private ShopInfo shopInfo;
	private Constant.VoidObjDelegate delBuy;
	
	public UISprite imgItem;
	public UILabel labelName;
	public UILabel labelTitle;
	public UILabel labelDetail;
	public GameObject panDiscount;
	public UILabel labelDiscount;
	public UILabel labelPriceOriginal;
	public UISprite imgCurrency;
	public LabelButtonWidget btnBuy;
	
	public override void Start() {
		base.Start();
		btnBuy.SetDelegate(this.Buy);
	}
	
	private void Init(ShopInfo shopInfo, Constant.VoidObjDelegate delBuy) {
		this.shopInfo = shopInfo;
		this.delBuy = delBuy;
		
		BuyInfo buyInfo = shopInfo.BuyInfo;
		int[] discount = ShopInfoModel.GetDiscount(shopInfo);
		
		imgItem.spriteName = shopInfo.Img;
		labelName.text = i18n.GetString(shopInfo.NameId);
		labelTitle.text = string.Format(i18n.GetString(shopInfo.TitleId), buyInfo.ItemCount);
		// GetDiscount's first value fills the detail text and decides the discount panel below;
		// the second is shown as the original price.
		labelDetail.text = string.Format(i18n.GetString(shopInfo.DetailId), discount[0]);
		
		// A first value of 10 or more hides the whole discount panel and leaves its labels
		// untouched.
		if (discount[0] < 10) {
			labelDiscount.text = string.Format(i18n.GetString(15), discount[0]);
			labelPriceOriginal.text = FormatPrice(buyInfo.TypeCurrency, discount[1]);
		} else {
			panDiscount.SetActive(false);
		}
		
		// Diamond and coin prices get their icon; any other currency type hides the icon.
		if (buyInfo.TypeCurrency.Equals(CurrencyTypeEnum.DIA.ToString())) {
			imgCurrency.spriteName = ItemImgEnum.item_diamond.ToString();
		} else if (buyInfo.TypeCurrency.Equals(CurrencyTypeEnum.COI.ToString())) {
			imgCurrency.spriteName = ItemImgEnum.item_coin.ToString();
		} else {
			imgCurrency.gameObject.SetActive(false);
		}
		btnBuy.SetLabel(FormatPrice(buyInfo.TypeCurrency, buyInfo.Currency));
	}
	
	private static string FormatPrice(string typeCurrency, float price) {
		if (typeCurrency.Equals(CurrencyTypeEnum.RMB.ToString())) {
			// Only RMB prices get a localized suffix; other prices show the bare number.
			return price + i18n.GetString(574);
		}
		return price.ToString();
	}
	
	private void Buy(GameObject button) {
		if (null != delBuy) {
			delBuy(shopInfo);
		}
	}
	
	public static ItemStoreGoodsWidget Create(GameObject parent, int index, int count, ShopInfo shopInfo, Constant.VoidObjDelegate delBuy) {
		GameObject obj = (GameObject)Instantiate(Resources.Load(Constant.RES_ITEM_STORE_GOODS));
		obj.name = "ItemStoreGoods" + index;
		obj.transform.parent = parent.transform;
		// The x position is worked out from the slot index, the item count and the 220 gap.
		obj.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, count, ITEM_GAP), 0f, 0f);
		obj.transform.localScale = parent.transform.localScale;
		obj.transform.localEulerAngles = parent.transform.localEulerAngles;
		
		ItemStoreGoodsWidget widget = obj.GetComponent<ItemStoreGoodsWidget>();
		widget.Init(shopInfo, delBuy);
		return widget;
	}
}
