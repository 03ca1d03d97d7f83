/*
 * Builds and runs the gift-pack dialog. Init fills the labels, lays out the widgets by the gift's
 * Type, sets up the price panel and creates one ItemGiftWidget per shown item. InitLabelDesc then
 * writes the description text. For test-drive gifts it also starts a one-second countdown,
 * recalculated whenever the app resumes, that can mirror its text into a linked dialog. Start
 * wires the three button delegates, so delGet, delService and delCancel must be assigned before
 * Start runs. MoveOut only animates the view out and does not destroy it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 礼包对话框控制类
/// </summary>
public class GiftView : AbstractView {
	/// <summary>
	/// 小助手的Item(修车中的礼包，放置于小助手上)
	/// </summary>
	private GameObject itemAssistant;
	/// <summary>
	/// The gift being shown; InitLabelDesc and CountDownGiftTime read it, so Init must run before
	/// either.
	/// </summary>
	private GiftInfo giftInfo;

	/// <summary>
	/// 更新的giftInfo(小助手上新手车礼包点击弹出对话框文案会变化)
	/// </summary>
	private GiftInfo giftInfo2Replace;
	private DialogCommonController dialog4TestCar;
	
	public UISprite background;
	public UILabel labelName;
	public ImageButtonWidget btnService;
	public ImageButtonWidget btnClose;
	public UILabel labelTitle;
	public GameObject panItem;
	public UISprite imgSuperItem;
	public UILabel labelDesc;
	public GameObject panCurrency;
	public UISprite imgCurrencyTotal;
	public UILabel labelCurrencyTotal;
	public GameObject imgDeleteLine;
	public UISprite imgCurrency;
	public UILabel labelCurrency;
	public LabelButtonWidget btnGet;
	public UIAtlas atlas;
	public SwitchScaleWidget[] switchScaleArray;
	public UISprite imgMoreItem;
	
	public UIEventListener.VoidDelegate delGet;
	public Constant.VoidObjDelegate delGetSpecial;
	public UIEventListener.VoidDelegate delService;
	public UIEventListener.VoidDelegate delCancel;
	
	private static Vector3 POS_LABEL_DESC_NORMAL = new Vector3(0, -41, 0);
	private static Vector3 POS_LABEL_DESC_SUPER = new Vector3(-90, -100, 0);
	
	private static Vector3 POS_PAN_CURRENCY_NORMAL = new Vector3(0, -70, 0);
	private static Vector3 POS_PAN_CURRENCY_SUPER = new Vector3(-30, -140, 0);
	
	private static Vector3 POS_PNN_BTN_GET_NORMAL = new Vector3(0, -130, 0);
	private static Vector3 POS_PNN_BTN_GET_SUPER = new Vector3(180, -130, 0);
	
	private string IMG_AND = "img_and";
	
	/// <summary>
	/// Remaining test-drive time in seconds. For testcar gifts InitLabelDesc overwrites the
	/// starting 7200, and CountDownGiftTime decrements it once per call.
	/// </summary>
	private int giftCountDownTime = 7200;
	
	void Awake () {
		btnClose.SetBGImg("btn_dialogClose");
	}
	
	// Use this for initialization
	void Start () {	
		btnGet.SetDelegate(delGet);
		btnService.SetDelegate(delService);
		btnClose.SetDelegate(delCancel);
	}
	
	/// <summary>
	/// Raises the application focus event.
	/// 程序获取/失去焦点
	/// </summary>
	/// <param name='isPause'>
	/// Is pause.
	/// </param> 
	void OnApplicationPause(bool isPause) {
		// The countdown does not advance while the app is paused, so on resume InitLabelDesc
		// recomputes the remaining time from the stored start time.
		if(isPause){ //失去焦点
			
		}else{ //获取焦点
			InitLabelDesc();
		}
	}

	public void Init(GiftInfo info, GiftInfo info2Replace, Vector3? posInit){
		giftInfo = info;
		giftInfo2Replace = info2Replace;
		
		labelName.text = info.Name;
		// A non-empty replacement title wins over the gift's own title.
		labelTitle.text = (info2Replace != null && !string.IsNullOrEmpty(info2Replace.Title))? 
			info2Replace.Title : info.Title;
		
		// Super and rich packs use the wide layout with the extra item art. Special packs hide the
		// price panel and the get button, because each item gets its own buy button. All other
		// types use the centred layout.
		if(info.Type.Equals(GiftInfo.TypeEnum.superpack.ToString()) || 
			info.Type.Equals(GiftInfo.TypeEnum.richpack.ToString())){
			labelDesc.transform.localPosition = POS_LABEL_DESC_SUPER;
			panCurrency.transform.localPosition = POS_PAN_CURRENCY_SUPER;
			btnGet.SetPos(POS_PNN_BTN_GET_SUPER);
			imgMoreItem.cachedGameObject.SetActive(true);
		}else if(info.Type.Equals(GiftInfo.TypeEnum.speacilpack.ToString())){
			background.color = new Color(1, 0, 0);
			labelDesc.transform.localPosition = POS_LABEL_DESC_NORMAL;
			Destroy(panCurrency);
			btnGet.Hide();
		}else{
			labelDesc.transform.localPosition = POS_LABEL_DESC_NORMAL;
			panCurrency.transform.localPosition = POS_PAN_CURRENCY_NORMAL;
			btnGet.SetPos(POS_PNN_BTN_GET_NORMAL);
		}
		
		InitLabelDesc();
		
		foreach(SwitchScaleWidget widget in switchScaleArray){
			widget.PosInit = posInit;
		}
		
		// The first-pay gift keeps its price panel but hides it. A gift with no purchase info or a
		// non-positive price loses the panel entirely.
		if(info.Id == GiftInfoData.GIFT_FIRSTPAY){			
			labelCurrencyTotal.gameObject.SetActive(false);
			imgCurrencyTotal.gameObject.SetActive(false);
			imgCurrency.gameObject.SetActive(false);
			imgDeleteLine.gameObject.SetActive(false);
			
			panCurrency.SetActive(false);
			
		}else if(info.BuyInfo == null || info.BuyInfo.Currency <= 0){
			Destroy(panCurrency);
			
		}else{
			labelCurrencyTotal.text = info.TotalValueOfDiamond + "";
			labelCurrency.text = info.BuyInfo.Currency + "";
			
			string typeCurrency = info.BuyInfo.TypeCurrency;
			if(typeCurrency.Equals(GameData.CurrencyTypeEnum.DIA.ToString())){
				imgCurrencyTotal.spriteName = GameData.ItemImgEnum.item_diamond.ToString();
				imgCurrency.spriteName = GameData.ItemImgEnum.item_diamond.ToString();
				
			}else if(typeCurrency.Equals(GameData.CurrencyTypeEnum.COI.ToString())){
				imgCurrencyTotal.spriteName = GameData.ItemImgEnum.item_coin.ToString();
				imgCurrency.spriteName = GameData.ItemImgEnum.item_coin.ToString();
				
			}else if(typeCurrency.Equals(GameData.CurrencyTypeEnum.RMB.ToString())){
				Destroy(imgCurrencyTotal);
				Destroy(imgCurrency);
				
				labelCurrencyTotal.text = string.Empty;
				labelCurrencyTotal.pivot = UIWidget.Pivot.Center;
				labelCurrencyTotal.text = info.TotalValueOfDiamond / 10 + i18n.GetString(574); //显示金额
				labelCurrency.text = labelCurrency.text + i18n.GetString(574); //显示金额
			}
			
			panCurrency.SetActive(true);
		}
		
		btnGet.SetLabel(GiftInfoModel.GetLabelText(info));
		
		if(info.Type.Equals(GiftInfo.TypeEnum.superpack.ToString()) || 
			info.Type.Equals(GiftInfo.TypeEnum.richpack.ToString())){ //超值大礼包
			imgSuperItem.gameObject.SetActive(true);
			if(info.Type.Equals(GiftInfo.TypeEnum.richpack.ToString())){
				imgSuperItem.spriteName = "img_more_diamond";
			}else if(info.Id == GiftInfoData.GIFT_POWER){
				imgSuperItem.width = 195;
				imgSuperItem.spriteName = "item_CAR_HX";
			}
			
			// Index 0 of ItemList is skipped here, so a pack with 5 items creates 4 widgets, from
			// ItemList[1] to ItemList[4], at grid indices 0 to 3.
			for(int i=0; i<info.ItemList.Count-1; i++){
				ItemGiftWidget.Create(panItem, i, info.ItemList.Count, info.ItemList[i+1], info.Type);
			}
			
		}else if(info.Type.Equals(GiftInfo.TypeEnum.speacilpack.ToString())){ //特惠组合包
			// A special pack shows every gift of the same type, taking the first item of each and
			// routing purchases through delGetSpecial.
			List<GiftInfo> list = GiftInfoModel.GetGiftInfoByType(info.Type);
			for(int i=0; i<list.Count; i++){
				ItemGiftWidget.Create(panItem, i, list.Count, list[i].ItemList[0], info.Type, 
					list[i], delGetSpecial);
			}
			
		}else{
			Destroy(imgSuperItem.gameObject); //销毁超值大礼包背景图
			for(int i=0; i<info.ItemList.Count; i++){
				ItemGiftWidget.Create(panItem, i, info.ItemList.Count, info.ItemList[i], info.Type);
			}

			// One separator sprite for each gap between items, so 3 items get 2 sprites, spread
			// over count-1 positions with the same 180 spacing helper.
			for(int i=0; i<info.ItemList.Count-1; i++){
				UISprite and = NGUITools.AddSprite(panItem, atlas, IMG_AND);
				and.transform.localPosition = new Vector3(Utils.GetPositionOfList(
					i, info.ItemList.Count-1, 180), 0, 0);
				and.depth = 58;
				and.height = 40;
				and.width = 40;
			}
		}
	}
	
	private void InitLabelDesc(){
		if(giftInfo.Type.Equals(GiftInfo.TypeEnum.testcar.ToString())){ //试驾车
			
			// Remaining time is 7200 minus the seconds elapsed since the stored start time. For
			// example, a start 1000 seconds ago gives 6200. Elapsed time is truncated to whole
			// seconds.
			double timeLong = System.Convert.ToDouble(GameSettings.TestDriveGiftTime);
			double endTime = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
			giftCountDownTime = (7200 - (int)(endTime - timeLong));
			
			if(giftCountDownTime <= 0){
				giftCountDownTime = 0;
			}else if(!IsInvoking("CountDownGiftTime")){
				InvokeRepeating("CountDownGiftTime", 0,1);
			}
			
			string time = Utils.ConvertTime2String4HMS(giftCountDownTime);
			labelDesc.text = string.Format(giftInfo.Desc, time);
			
			// The test-car dialog, if one has been set, shows the same remaining time through
			// localized string 540.
			if(null != dialog4TestCar){
				dialog4TestCar.InitContent(string.Format(i18n.GetString(540), time));
			}
			
		}else if(giftInfo.Type.Equals(GiftInfo.TypeEnum.firstpay.ToString())){ //首充五折包
			// The description takes two arguments: TotalValueOfDiamond divided by 10, then the
			// purchase price.
			ShopInfo shopInfo = ShopInfoModel.GetShopInfo(1);
			labelDesc.text = string.Format(giftInfo.Desc,
				giftInfo.TotalValueOfDiamond / 10, giftInfo.BuyInfo.Currency);
			
		}else if(giftInfo.Type.Equals(GiftInfo.TypeEnum.superpack.ToString())){ //超值大礼包
			labelDesc.text = string.Format(giftInfo.Desc, giftInfo.TotalValueOfDiamond / 10, 
				giftInfo.BuyInfo.Currency);
			
		}else if(giftInfo.Type.Equals(GiftInfo.TypeEnum.richpack.ToString())){ //超值钻石包
			labelDesc.text = string.Format(giftInfo.Desc, giftInfo.TotalValueOfDiamond / 10, 
				giftInfo.BuyInfo.Currency);
			
		}else if(giftInfo2Replace == null || string.IsNullOrEmpty(giftInfo2Replace.Desc)){
			labelDesc.text = giftInfo.Desc;
		}else{ //小助手上新手车礼包点击弹出对话框文案会变化
			labelDesc.text = giftInfo2Replace.Desc;
		}
	}
	
	/// <summary>
	/// Runs every second through InvokeRepeating. It shows the current value before decrementing
	/// it, and once the count reaches zero it keeps being invoked but changes nothing.
	/// </summary>
	protected void CountDownGiftTime(){ //倒计时
		if(giftCountDownTime <= 0){
			return;
		}else{
			string time = Utils.ConvertTime2String4HMS(giftCountDownTime);
			labelDesc.text = string.Format(giftInfo.Desc, time);
		
			if(null != dialog4TestCar){
				dialog4TestCar.InitContent(string.Format(i18n.GetString(540), time));
			}
			
			giftCountDownTime--;
		}
	}
	
	/// <summary>
	/// 禁用礼包的领取按钮
	/// </summary>
	public void DisableBtnGet(){
		btnGet.Disabled();
	}
	
	/// <summary>
	/// 移走 换背景图动画
	/// </summary>
	public void MoveOut(){
		// Plays the out animation on every scale widget and on the assistant item, if there is
		// one, while fading the whole view from alpha 1 to 0 over 0.2 seconds.
		foreach(SwitchScaleWidget widget in switchScaleArray){
			widget.Out();
		}
		
		if(null != itemAssistant){
			itemAssistant.GetComponent<SwitchWidget>().Out();
		}
		
		TweenAlpha tween = gameObject.AddComponent<TweenAlpha>();
		tween.from = 1;
		tween.to = 0;
		tween.duration = 0.2f;
		tween.method = UITweener.Method.EaseOut;
	}
	
	public GameObject ItemAssistant{
		get{
			return itemAssistant;
		}
		set{
			itemAssistant = value;
		}
	}
	
	/// <summary>
	/// Remaining countdown formatted by Utils.ConvertTime2String4HMS; it reflects only the last
	/// computed or ticked value.
	/// </summary>
	public string GiftCountDownTime{
		get{
			return Utils.ConvertTime2String4HMS(giftCountDownTime);
		}
	}
	
	/// <summary>
	/// Write-only. Once set, InitLabelDesc and CountDownGiftTime keep this dialog's content in step
	/// with the countdown.
	/// </summary>
	public DialogCommonController Dialog4TestCar{ //试驾车提示对话框
		set{
			dialog4TestCar = value;
		}
	}
}
