/*
 * Four-tab store view. Awake sets the tab labels, and Start wires the close button to delBack and
 * the tabs to SetSelected. delBack and delBuy are filled by StoreController's Awake, which runs
 * before this Start. SetSelected rebuilds the goods list for the chosen tab.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 商店：钻石、金币、车辆包、道具四个页签
/// </summary>
public class StoreView : AbstractView {
	/// <summary>
	/// Starts at -1 so that the first SetSelected builds the list for any tab.
	/// </summary>
	private int indexSelected = -1;
	private List<ItemStoreGoodsWidget> itemList = new List<ItemStoreGoodsWidget>();
	
	public ImageButtonWidget btnClose;
	public LabelButtonWidget btnTabDiamond;
	public LabelButtonWidget btnTabCoin;
	public LabelButtonWidget btnTabCarPack;
	public LabelButtonWidget btnTabItem;
	public GameObject panGoods;
	
	public UIEventListener.VoidDelegate delBack;
	public Constant.VoidObjDelegate delBuy;
	
	private void Awake() {
		btnTabDiamond.SetLabel(11);
		btnTabCoin.SetLabel(12);
		btnTabCarPack.SetLabel(13);
		btnTabItem.SetLabel(14);
	}
	
	private void Start() {
		btnClose.SetDelegate(this.delBack);
		btnTabDiamond.SetDelegate(this.SelectDiamond);
		btnTabCoin.SetDelegate(this.SelectCoin);
		btnTabCarPack.SetDelegate(this.SelectCarPack);
		btnTabItem.SetDelegate(this.SelectItem);
	}
	
	private void SelectDiamond(GameObject button) {
		SetSelected((int)ShopInfo.TypeEnum.diamond);
	}
	
	private void SelectCoin(GameObject button) {
		SetSelected((int)ShopInfo.TypeEnum.exchange);
	}
	
	private void SelectCarPack(GameObject button) {
		SetSelected((int)ShopInfo.TypeEnum.carpack);
	}
	
	private void SelectItem(GameObject button) {
		SetSelected((int)ShopInfo.TypeEnum.item);
	}
	
	/// <summary>
	/// 切换页签：0钻石 1金币 2车辆包 3道具
	/// </summary>
	public void SetSelected(int index) {
		if (index == indexSelected) {
			return;
		}
		indexSelected = index;
		
		// The tab order here must match the ShopInfo.TypeEnum values, since the loop index is
		// compared with the passed value.
		LabelButtonWidget[] tabs = new LabelButtonWidget[] { btnTabDiamond, btnTabCoin, btnTabCarPack, btnTabItem };
		for (int i = 0; i < tabs.Length; i++) {
			if (i == index) {
				// The current tab is disabled and the others are enabled.
				tabs[i].Disabled(false);
			} else {
				tabs[i].Enabled(false);
			}
		}
		
		foreach (ItemStoreGoodsWidget item in itemList) {
			// Old entries are destroyed and the list is cleared before the new tab's entries are
			// built.
			Destroy(item.gameObject);
		}
		itemList.Clear();
		
		// The list is fetched by enum name, so the coin tab loads the "exchange" type.
		List<ShopInfo> shopInfoList = ShopInfoModel.GetShopInfoList(((ShopInfo.TypeEnum)index).ToString());
		for (int i = 0; i < shopInfoList.Count; i++) {
			itemList.Add(ItemStoreGoodsWidget.Create(panGoods, i, shopInfoList.Count, shopInfoList[i], this.delBuy));
		}
	}
}
