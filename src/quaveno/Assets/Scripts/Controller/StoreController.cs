/*
 * Store screen controller. Create instantiates the view under the panel root and calls Init, which
 * disables the common, level and car views and selects the starting tab. It then pushes the
 * controller onto its parent's view stack, or onto its own when there is no parent. A buy from any
 * goods entry arrives at Buy. Back re-enables the three views before removing the controller.
 */
using UnityEngine;

/// <summary>
/// 商店：用钻石、金币购买为游戏内的逻辑，用人民币购买经Payment交给计费
/// </summary>
public class StoreController : AbstractController {
	private static string TAG = "StoreController";
	
	private StoreView storeView;
	private CommonController commonController;
	
	private void Awake() {
		storeView = GetComponent<StoreView>();
		storeView.delBack = this.Back;
		storeView.delBuy = this.Buy;
	}
	
	private void Init(int index, CommonController commonController) {
		this.commonController = commonController;
		if (null != commonController) {
			commonController.DisableView();
		}
		DisableLevelView();
		DisableCarView();
		
		storeView.SetSelected(index);
	}
	
	private void Buy(object obj) {
		// The object comes from ItemStoreGoodsWidget as a ShopInfo; anything else throws on this
		// cast.
		ShopInfo shopInfo = (ShopInfo)obj;
		Payment.Log(TAG, "Buy:" + shopInfo.Id);
		// Only a success callback is given; the failure callback is null.
		BuyInfoModel.Buy(shopInfo.BuyInfo, i18n.GetString(shopInfo.NameId), this, this.BuySuccess, null);
	}
	
	private void BuySuccess(string msg) {
		Payment.Log(TAG, "BuySuccess:" + msg);
		// An empty or null message gives no toast.
		if (!string.IsNullOrEmpty(msg)) {
			ToastWidget.Toast(msg);
		}
	}
	
	public override void Back(GameObject button) {
		if (null != commonController) {
			commonController.EnableView();
		}
		EnableLevelView();
		EnableCarView();
		Remove();
	}
	
	public static StoreController Create(AbstractController parentController, int index, CommonController commonController) {
		GameObject obj = (GameObject)Instantiate(Resources.Load(Constant.RES_VIEW_STORE));
		GameObject panelRoot = GameObject.FindGameObjectWithTag(Constant.TAG_PANEL_ROOT);
		obj.transform.parent = panelRoot.transform;
		obj.transform.localPosition = panelRoot.transform.localPosition;
		obj.transform.localScale = panelRoot.transform.localScale;
		obj.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
		
		StoreController controller = obj.GetComponent<StoreController>();
		controller.Init(index, commonController);
		if (null != parentController) {
			parentController.PushView(controller);
		} else {
			controller.PushView(controller);
		}
		return controller;
	}
}
