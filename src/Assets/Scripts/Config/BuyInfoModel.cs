/*
 * Runs the purchase flow as one static state machine. Buy records the request and may ask for
 * confirmation; BuyConfirm then either deducts coins or diamonds locally or hands real-money items
 * to Payment.Pay, and both deduction and payment results arrive at BuyConfirmResult. On success
 * GetItem grants the goods and the caller's success delegate receives the reward text. On a coin
 * or diamond shortfall it offers a shop entry to cover the gap, buys that as an inner purchase,
 * and BuyLackCurrencySuccess then retries the item the player first wanted. All state is static,
 * so one flow must end before another Buy starts, because each call overwrites the fields the
 * callbacks read.
 */
using UnityEngine;
using System.Collections.Generic;
using static GameData;

public class BuyInfoModel {
        private static string TAG = "BuyInfoModel";

        private const int PAYLACK_SHOW_DELAY_TIME = 2;
        private const bool PAYLACK_SHOW_CONFIRM = true;
	private const bool PAYLACK_SHOW_CONFIRM_AGAIN = true;
        /// <summary>
        /// Shop entry picked to cover the latest coin or diamond shortfall; BuyLackCurrencyConfirm
        /// buys it and BuyLackCurrencySuccess reads its item type, count and price for the
        /// follow-up alert.
        /// </summary>
        private static ShopInfo shopInfo;
        /// <summary>
        /// The request currently being processed; every Buy call that passes the pay check
        /// overwrites these five fields, and the confirm, cancel and result handlers read them.
        /// </summary>
        private static BuyInfo buyInfo;
        private static string itemName;
        private static AbstractController parentController;
        private static Constant.VoidStringDelegate delAfterSuccess;
        private static UIEventListener.VoidDelegate delAfterFail;
        /// <summary>
        /// Snapshot of the request to resume after a currency purchase succeeds; BuyItemEnough
        /// re-buys exactly this, and BuyConfirmResult replaces it with the Original fields when a
        /// chained currency purchase finishes.
        /// </summary>
        private static BuyInfo buyInfoBak;
        private static string itemNameBak;
        private static AbstractController parentControllerBak;
        private static Constant.VoidStringDelegate delAfterSuccessBak;
        private static UIEventListener.VoidDelegate delAfterFailBak;
        /// <summary>
        /// Counts BuyItemEnough retries since the last top-level Buy; once it is at least 1, a
        /// successful purchase whose id differs from the Original triggers another affordability
        /// check instead of the success callback.
        /// </summary>
        private static int enoughTime = 0;
        /// <summary>
        /// Set when a top-up still left the player short; the next diamond shortfall, or coin
        /// shortfall covered by a real-money exchange, then skips the offer dialog and goes
        /// straight to BuyLackCurrencyConfirm.
        /// </summary>
        private static bool lackAgain = false;
	/// <summary>
	/// True only for a top-level Buy with no extra arguments; handed to Payment.Pay together with
	/// buyInfoOriginal.
	/// </summary>
	private static bool isBuyDirectly = true;
        /// <summary>
        /// The purchase the player started from: a top-level Buy sets it, a coin shortfall covered
        /// by a diamond exchange resets it to the failed request, and ContinueBuyItemConfirm and
        /// ContinueBuyItemCancel act on it.
        /// </summary>
        private static BuyInfo buyInfoOriginal;
        private static string itemNameOriginal;
        private static AbstractController parentControllerOriginal;
        private static Constant.VoidStringDelegate delAfterSuccessOriginal;
        private static UIEventListener.VoidDelegate delAfterFailOriginal;

        /// <summary>
        /// Index handed to StoreController.Create or StoreView.SetSelected by OpenStore.
        /// </summary>
        private static int indexStore;

	/// <summary>
	/// Looks up a purchase definition by position in BuyInfoData.datas; a negative id yields null,
	/// which Buy treats as a purchase that needs no payment and calls the success delegate with
	/// null.
	/// </summary>
	public static BuyInfo GetInfo(int buyId) {
		if (buyId < 0) {
			return null;
		}
		return BuyInfoData.datas[buyId];
	}

        /// <summary>
        /// Resolves the id first and forwards the args array unchanged, so a caller passing any
        /// extra argument still marks an inner purchase.
        /// </summary>
        public static void Buy(int buyId, string itemName, AbstractController parent, Constant.VoidStringDelegate delAfterSuccess, UIEventListener.VoidDelegate delAfterFail = null, params object[] args) {
                BuyInfo info = GetInfo(buyId);

                Buy(info, itemName, parent, delAfterSuccess, delAfterFail, args);
        }

        /// <summary>
        /// Entry point for every purchase. While payment is forbidden it only reports failure with
        /// a null argument and leaves all state untouched; otherwise it stores the request and
        /// chooses between a confirmation dialog, an immediate real-money payment or an immediate
        /// deduction through BuyConfirm.
        /// </summary>
        public static void Buy(BuyInfo info, string itemNameNew, AbstractController parent, Constant.VoidStringDelegate delAfterSuccessNew, UIEventListener.VoidDelegate delAfterFailNew = null, params object[] args) {
                //args==0,if isBuyDirectly==true
                if(GameSettings.PayForbided)
                {
                    Debug.Log("GameSettings.PayForbided ===========");
                    if (null != delAfterFailNew) {
                        delAfterFailNew(null);
                    }
                    return ;                
                }                
        
                buyInfo = info;
                itemName = itemNameNew;
                parentController = parent;
                delAfterSuccess = delAfterSuccessNew;
                delAfterFail = delAfterFailNew;

		
                // An empty args array marks a top-level purchase: it resets the retry counter and
                // the repeat-shortfall flag and records this request as the Original. Inner calls
                // pass "InnerBuy" so the Original survives while a missing currency is being
                // bought.
                if(0 == args.Length)
                {
                    isBuyDirectly = true;
                    enoughTime = 0;
                    lackAgain = false;
                    buyInfoOriginal = buyInfo;
                    itemNameOriginal = itemName;
                    parentControllerOriginal = parentController;
                    delAfterSuccessOriginal = delAfterSuccess;
                    delAfterFailOriginal = delAfterFail;                        
                }
                else
                {
                    isBuyDirectly = false;                        
                }
		

                // Only real-money items log a start event, keyed by the two-digit pay point from
                // PaymentSettings and Payment.PayWayFormat.
                if (null != info) {
                    //pay event for UMeng
                    if(buyInfo.TypeCurrency.Equals(CurrencyTypeEnum.RMB.ToString())){
                    	UMengConstant.OnEvent("Pay", string.Format("Goods_{0}_Start_{1}", Utils.FormatDoubleDigit(PaymentSettings.GetPayPointFromBuyID(buyInfo.Id)), Payment.PayWayFormat));
                    }

                    // A non-negative DescId means the item has a confirmation text, which receives
                    // itemName as format argument 0; OK leads to BuyConfirm and Cancel to
                    // BuyCancel. Real-money items skip the dialog when Payment reports that none
                    // is needed.
                    if (info.DescId >= 0) {
			if(buyInfo.TypeCurrency.Equals(CurrencyTypeEnum.RMB.ToString()) && (!Payment.NeedShowConfirmDialog())) {	
							Pay();
                        } else {
                            ComponentConstant.CreateDialog(SceneConstant.CommonController, parent, string.Format(i18n.GetString(info.DescId), itemName),
                                    new UIEventListener.VoidDelegate(BuyConfirm), new UIEventListener.VoidDelegate(BuyCancel)).AppendBuyInfo(info);
                        }
                    } else {
                            // No description id, so the charge happens at once without asking.
                            BuyConfirm(null);
                    }
                } else {
                        // A null definition counts as a finished purchase: the success delegate
                        // runs with null and nothing is granted.
                        if (delAfterSuccess != null) {
                                delAfterSuccess(null);
                        }
                }
        }

        /// <summary>
        /// Charges the stored buyInfo. Coins and diamonds are deducted synchronously through
        /// GameSettings, which reports whether the balance sufficed; a failed coin deduction gives
        /// payCode -100 and a failed diamond deduction -101, the values BuyConfirmResult branches
        /// on. Real money returns early because Payment calls BuyConfirmResult itself.
        /// </summary>
        protected static void BuyConfirm(GameObject button) {
                bool isPaySuccess = false;
                int payCode = -1000;
                // The price is cast to int, so a fractional price is truncated before deduction,
                // e.g. 99.9 becomes 99.
                int toSub = (int) buyInfo.Currency;
                if (buyInfo.TypeCurrency.Equals(CurrencyTypeEnum.COI.ToString())) {
                        isPaySuccess = GameSettings.SubCountCoin(toSub);
                        if (!isPaySuccess) {
                                payCode = -100;
                        } else {
                                //buy event for UMeng
                                UMengConstant.Buy(buyInfo.Name, 1, toSub);
                        }
                } else if (buyInfo.TypeCurrency.Equals(CurrencyTypeEnum.DIA.ToString())) {
                        isPaySuccess = GameSettings.SubCountDiamond(toSub);
                        if (!isPaySuccess) {
                                payCode = -101;
                        } else {
                                //buy event for UMeng
                                UMengConstant.Buy(buyInfo.Name, 1, toSub * 1000);
                        }
                } else if (buyInfo.TypeCurrency.Equals(CurrencyTypeEnum.RMB.ToString())) {
                        Pay();
                        return;
                }

                // Any other currency type leaves isPaySuccess false with payCode -1000, which ends
                // in the generic failure alert.
                BuyConfirmResult(isPaySuccess, payCode);
        }

        /// <summary>
        /// Shared result handler for local deductions and Payment callbacks. On success it grants
        /// the goods and decides whether this was the final purchase or one step of a top-up chain;
        /// on failure it offers a top-up for missing coins or diamonds, cancels quietly, or shows a
        /// generic alert.
        /// </summary>
        public static void BuyConfirmResult(bool isPaySuccess, int payCode) {
                Payment.Log(TAG, "BuyConfirmResult:" + isPaySuccess + "," + payCode);
                if (isPaySuccess) {
                        // GetItem adds the goods to GameSettings before any callback runs, so the
                        // success delegate sees the updated balances.
                        string msg = GetItem(buyInfo.TypeItem, buyInfo.Item);
                        // After a retry, success of something other than the Original means an
                        // intermediate currency was bought. For example, a coin item needs an
                        // exchange paid in diamonds, and the diamonds were topped up first. Once
                        // that exchange succeeds, the Original becomes Bak and
                        // BuyLackCurrencySuccess checks whether the coin item is now affordable.
                        if (enoughTime >= 1 && buyInfoOriginal != null) {
                            if (buyInfoOriginal.Id != buyInfo.Id) {
                                buyInfoBak = buyInfoOriginal;
                                itemNameBak = itemNameOriginal;
                                parentControllerBak = parentControllerOriginal;
                                delAfterSuccessBak = delAfterSuccessOriginal;
                                delAfterFailBak = delAfterFailOriginal;
                                BuyLackCurrencySuccess(null);
                            } else {
                                if (delAfterSuccess != null) {
                                    delAfterSuccess(msg);
                                }
                            }
                        } else {
                            if (delAfterSuccess != null) {
                                    delAfterSuccess(msg);
                            }
                        }
                } else {
                        CommonController common = SceneConstant.CommonController;
                        // While an object tagged ViewGuide exists, failures return without a
                        // dialog and without calling the fail delegate.
                        if (GameObject.FindGameObjectWithTag("ViewGuide")) {
                            return;
                        }
                        if (payCode == -100) {
                                UMengConstant.OnEvent("Lack", buyInfo.Name);
                                // Shortfall example: a 500-coin item with 300 coins in hand gives
                                // 200, and the exchange entry suited to 200 coins is offered.
                                int coinLackCount = (int) buyInfo.Currency - GameSettings.CountCoin;
                                shopInfo = ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.exchange.ToString(), coinLackCount);
                                // When that exchange is itself paid in diamonds, the failed
                                // request becomes the Original so the chain later returns to it.
                                // The dialog shows diamondCount: the exchange's diamond price or,
                                // if the player cannot afford that, the ItemCount of the diamond
                                // pack suited to it.
                                if (shopInfo.BuyInfo.TypeCurrency.Equals(CurrencyTypeEnum.DIA.ToString())) {
                                        int diamondCount = (int) shopInfo.BuyInfo.Currency;
                                        if (diamondCount > GameSettings.CountDiamond) {
                                                diamondCount = ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.diamond.ToString(), diamondCount).BuyInfo.ItemCount;
                                        }
                                        //when pay failed,we will buy lacking diamond,so on buy success,we should buy what we origianlly want to buy
                                        buyInfoOriginal = buyInfo;
                                        itemNameOriginal = itemName;
                                        parentControllerOriginal = parentController;
                                        delAfterSuccessOriginal = delAfterSuccess;
                                        delAfterFailOriginal = delAfterFail;
                                        ComponentConstant.CreateDialog(common, parentController, string.Format(i18n.GetString(543), diamondCount, i18n.GetString(shopInfo.NameId), buyInfo.Currency),
                                                       new UIEventListener.VoidDelegate(BuyLackCurrencyConfirm), new UIEventListener.VoidDelegate(BuyLackCurrencyCancel));
                                } else if (shopInfo.BuyInfo.TypeCurrency.Equals(CurrencyTypeEnum.RMB.ToString())) {
                                        // On a repeated shortfall the top-up starts without asking
                                        // again.
                                        if (!lackAgain) {
                                                ComponentConstant.CreateDialog(common, parentController, string.Format(i18n.GetString(545), i18n.GetString(5), shopInfo.BuyInfo.ItemCount, i18n.GetString(5), shopInfo.BuyInfo.Currency),
                                                               new UIEventListener.VoidDelegate(BuyLackCurrencyConfirm), new UIEventListener.VoidDelegate(BuyLackCurrencyCancel));
                                        } else { 
                                                BuyLackCurrencyConfirm(null);
                                        }
                                }
                        } else if (payCode == -101) {
                                UMengConstant.OnEvent("Lack", buyInfo.Name);
                                // Same flow for diamonds: the diamond pack suited to the missing
                                // amount is offered, with or without a dialog depending on
                                // lackAgain.
                                int diamondLackCount = (int) buyInfo.Currency - GameSettings.CountDiamond;
                                shopInfo = ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.diamond.ToString(), diamondLackCount);
                                if (!lackAgain) {
                                        ComponentConstant.CreateDialog(common, parentController, string.Format(i18n.GetString(545), i18n.GetString(6), shopInfo.BuyInfo.ItemCount, i18n.GetString(6), shopInfo.BuyInfo.Currency),
                                                       new UIEventListener.VoidDelegate(BuyLackCurrencyConfirm), new UIEventListener.VoidDelegate(BuyLackCurrencyCancel));
                                } else {
                                        BuyLackCurrencyConfirm(null);
                                }
                        } else if (payCode == 10) {
                                BuyCancel(null);
                        } else {
                                // Every other code, including -1000, shows an alert whose two
                                // buttons both route to BuyCancel.
                                ComponentConstant.CreateAlert(common, parentController, i18n.GetString(567),
                                                new UIEventListener.VoidDelegate(BuyCancel), new UIEventListener.VoidDelegate(BuyCancel));
                        }
                }
        }

        /// <summary>
        /// Reports failure of the current request with a null argument; a null delegate is allowed.
        /// </summary>
        protected static void BuyCancel(GameObject button) {
                if(null != delAfterFail) {
                    delAfterFail(null);
                }
        }

        /// <summary>
        /// Starts a real-money payment. Any leftover objects tagged DialogLoading are destroyed
        /// before a new loading dialog is created, and the ObjPay prefab is instantiated only when
        /// no object with that tag is found. Payment later calls BuyConfirmResult with the outcome.
        /// </summary>
        private static void Pay() {
            Payment.Log(TAG, "Pay");
            if(Payment.NeedShowPayLoading()){
                GameObject[] loadingObjects =  GameObject.FindGameObjectsWithTag("DialogLoading");
                foreach (GameObject obj in loadingObjects) {
                    GameObject.DestroyImmediate(obj);
                }
                ComponentConstant.CreateDialogLoading(SceneConstant.CommonController,
                    null, parentController, i18n.GetString(565), false, 0, null);
            }
            if (null == GameObject.FindGameObjectWithTag("ObjPay")) {
                GameObject.Instantiate(Resources.Load("Prefab/Component/ObjPay")).name = "ObjPay";
            }

            // Both the Original and the current id are passed, so during an inner top-up Payment
            // receives the item the player first wanted alongside the pack being paid for.
            Payment.Pay(isBuyDirectly, buyInfoOriginal, buyInfo.Id, new Payment.PayResultDelegate(BuyConfirmResult));
        }

        /// <summary>
        /// Brings up the store at indexStore, reusing an open view tagged ViewStore instead of
        /// creating another one.
        /// </summary>
        protected static void OpenStore(GameObject button) {
                GameObject storeObj = GameObject.FindGameObjectWithTag("ViewStore");
                if (null == storeObj) {
                       StoreController.Create(parentController, indexStore, SceneConstant.CommonController);
                } else {
                        storeObj.GetComponent<StoreView>().SetSelected(indexStore);
                }
        }

        /// <summary>
        /// Accepts a top-up offer. The current request is backed up as Bak, then the shop entry is
        /// bought as an inner purchase whose success goes to BuyLackCurrencySuccess, while failure
        /// still reaches the current fail delegate.
        /// </summary>
        protected static void BuyLackCurrencyConfirm(GameObject button) {
                Payment.Log(TAG, "BuyLackCurrencyConfirm:" + shopInfo.BuyInfo.Id);
                UMengConstant.OnEvent("Lack", buyInfo.Name + "_OK");
                buyInfoBak = buyInfo;
                itemNameBak = itemName;
                parentControllerBak = parentController;
                delAfterSuccessBak = delAfterSuccess;
                delAfterFailBak = delAfterFail;
                BuyInfoModel.Buy(shopInfo.BuyInfo, i18n.GetString(shopInfo.NameId), parentController, BuyLackCurrencySuccess, delAfterFail,"InnerBuy");
        }

        /// <summary>
        /// Runs after a top-up, or from BuyConfirmResult inside a chain, to test whether the Bak
        /// request is now affordable. If so it clears lackAgain and retries Bak through
        /// BuyItemEnough, at once or after a confirmation; if not it sets lackAgain and alerts with
        /// the remaining gap. A Bak priced in anything but coins or diamonds counts as not enough,
        /// with a gap of 0.
        /// </summary>
        protected static void BuyLackCurrencySuccess(string msg) {
                Payment.Log(TAG, "BuyLackCurrencySuccess:" + msg);
                int buyCurrency = (int) buyInfoBak.Currency;
                bool isEnough = false;
                string itemTip = string.Empty;
                int lack = 0;
                ShopInfo shopInfoNew = null;
                if (buyInfoBak.TypeCurrency.Equals(CurrencyTypeEnum.COI.ToString())) {
                        isEnough = GameSettings.CountCoin >= buyCurrency;
                        itemTip = i18n.GetString(5);
                        // Example: Bak costs 500 coins and 450 are held after the top-up, so
                        // isEnough is false and lack is 50.
                        lack = buyCurrency - GameSettings.CountCoin;
                        shopInfoNew = ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.exchange.ToString(), lack);
                } else if (buyInfoBak.TypeCurrency.Equals(CurrencyTypeEnum.DIA.ToString())) {
                        isEnough = GameSettings.CountDiamond >= buyCurrency;
                        itemTip = i18n.GetString(6);
                        lack = buyCurrency - GameSettings.CountDiamond;
                        shopInfoNew = ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.diamond.ToString(), lack);
                }

                if (isEnough) {
                        lackAgain = false;
                        if (Payment.AutoPayAfterCharge()) {
                            BuyItemEnough(null);
                        } else {
                            ComponentConstant.CreateDialog(SceneConstant.CommonController, parentController, string.Format(i18n.GetString(547), itemTip, itemNameBak),
                                    new UIEventListener.VoidDelegate(BuyItemEnough), new UIEventListener.VoidDelegate(BuyCancel));
                        }
                } else {
                        lackAgain = true;
                        string itemType = null;
                        // The alert's item label comes from the type of the last offered shop
                        // entry; if that is neither coin nor diamond, no alert appears and nothing
                        // further happens.
                        if (shopInfo.BuyInfo.TypeItem.Equals(ItemTypeEnum.coin.ToString())) {
                                itemType = i18n.GetString(5);
                        } else if (shopInfo.BuyInfo.TypeItem.Equals(ItemTypeEnum.diamond.ToString())) {
                                itemType = i18n.GetString(6);
                        }
                        if (!string.IsNullOrEmpty(itemType)) {
                                ComponentConstant.CreateAlert(SceneConstant.CommonController, parentController, string.Format(i18n.GetString(548),
                                        shopInfo.BuyInfo.ItemCount, itemType, lack, itemType, itemNameOriginal, shopInfo.BuyInfo.Currency),
                                        new UIEventListener.VoidDelegate(ContinueBuyItemConfirm), new UIEventListener.VoidDelegate(ContinueBuyItemCancel));
                        }
                }
        }

        /// <summary>
        /// Logs the declined offer against the current item, then reports failure as BuyCancel
        /// does.
        /// </summary>
        protected static void BuyLackCurrencyCancel(GameObject button) {
                UMengConstant.OnEvent("Lack", buyInfo.Name + "_Cancel");
                BuyCancel(button);
        }

        /// <summary>
        /// Retries the backed-up request with its own callbacks; the increment lets
        /// BuyConfirmResult recognise the retry, and "InnerBuy" keeps the Original.
        /// </summary>
        protected static void BuyItemEnough(GameObject button) {
                enoughTime++;
                BuyInfoModel.Buy(buyInfoBak, itemNameBak, parentControllerBak, delAfterSuccessBak, delAfterFailBak, "InnerBuy");
        }

        /// <summary>
        /// Starts the Original purchase again as an inner call, so enoughTime and lackAgain are
        /// kept.
        /// </summary>
        protected static void ContinueBuyItemConfirm(GameObject button) {
                Buy(buyInfoOriginal, itemNameOriginal, parentController, delAfterSuccessOriginal, delAfterFailOriginal, "InnerBuy");
        }
        /// <summary>
        /// Declining a further top-up reports failure to the Original caller, not to the
        /// intermediate purchase.
        /// </summary>
        protected static void ContinueBuyItemCancel(GameObject button) {
                if (null != delAfterFailOriginal) {
                        delAfterFailOriginal(null);
                }
        }

        /// <summary>
        /// Converts a price to a common integer scale and back: a coin counts as 1, a diamond as
        /// 1000 and a real-money unit as 10000. destType 2 returns that scaled integer, 1 divides
        /// it by 1000, 0 divides it by 10000, and any other value returns 0. Example: 0.5 of real
        /// money gives 5000, so destType 1 returns 5.0 and destType 0 returns 0.5.
        /// </summary>
        public static float ExchangeCurrency(string currencyType, float currencyCount, int destType) {
                int toExchange = 0;
                if (currencyType.Equals(CurrencyTypeEnum.COI.ToString())) {
                        toExchange = (int)currencyCount;
                } else if (currencyType.Equals(CurrencyTypeEnum.DIA.ToString())) {
                        // The cast applies before the multiplication, so 2.7 diamonds count as 2 *
                        // 1000 = 2000.
                        toExchange = (int)currencyCount * 1000;
                } else if (currencyType.Equals(CurrencyTypeEnum.RMB.ToString())) {
                        //RMB is stored by float,so will lose one digit
                        toExchange = (int)(currencyCount * 1000 * 10);
                } else {
                        //do nothing if we add a new type
                }

                switch (destType) {
                        case 2:
                                return toExchange;
                        case 1:
                                return toExchange / 1000.0f;
                        case 0:
                                return toExchange / 1000.0f / 10.0f;
                        default:
                                return 0.0f;
                }
        }

        /// <summary>
        /// Grants count units of an item type through GameSettings and returns the text shown to
        /// the player. For car, chapter and gift types, count is an id or index, not a quantity.
        /// Types with empty branches grant nothing and still return the formatted line with an
        /// empty name. The local itemName hides the static field, so the pending request's name is
        /// left untouched.
        /// </summary>
        public static string GetItem(string itemType, int count) {
                string itemName = string.Empty;
                int itemCount = count;
                string itemTip = string.Empty;
                if (itemType.Equals(ItemTypeEnum.coin.ToString())) {
                        GameSettings.AddCountCoin(count);
                        itemName = i18n.GetString(5);
                } else if (itemType.Equals(ItemTypeEnum.diamond.ToString())) {
                        GameSettings.AddCountDiamond(count);
                        itemName = i18n.GetString(6);
                } else if (itemType.Equals(ItemTypeEnum.gas.ToString())) {
                        GameSettings.AddCountGas(count);
                        itemName = i18n.GetString(7);
                } else if (itemType.Equals(ItemTypeEnum.n2o.ToString())) {
                        GameSettings.AddCountN2O(count);
                        itemName = i18n.GetString(8);
                } else if (itemType.Equals(ItemTypeEnum.dash.ToString())) {
                        GameSettings.AddCountDash(count);
                        itemName = i18n.GetString(9);
                } else if (itemType.Equals(ItemTypeEnum.magnet.ToString())) {
                        GameSettings.AddCountMagnet(count);
                        itemName = i18n.GetString(10);
                } else if (itemType.Equals(ItemTypeEnum.car.ToString())) {
                        // Cars: count is an item id that may map to several cars; each one is
                        // unlocked and gets its own tip line, and itemCount becomes the number of
                        // cars found.
                        CarView carView = null;
                        GameObject go = GameObject.FindGameObjectWithTag("UIRoot");
                        if (null != go) {
                                carView = go.GetComponent<CarView>();
                        }
                        List<CarInfo> listCarNew = CarInfoModel.GetCarInfoListByItemId(count);
                        foreach (CarInfo carNew in listCarNew) {
                                GameSettings.UnlockCar(carNew);
                                string tipNew = string.Format(i18n.GetString(568), i18n.GetString(carNew.NameId), 1);
                                if (string.IsNullOrEmpty(itemTip)) {
                                        itemTip += tipNew;
                                } else {
                                        itemTip += "\n" + tipNew;
                                }
                                // If the selected car was just unlocked and a CarView sits on the
                                // UIRoot object, its locked display is refreshed.
                                if (null != carView && carNew.Id == CarInfoModel.GetSelected().Id) {
                                        carView.ShowCarLocked(carNew);
                                }
                        }
                        itemCount = listCarNew.Count;
                } else if (itemType.Equals(ItemTypeEnum.chapter.ToString())) {
                        // Chapters: count indexes ChapterInfoData.datas, and every level of that
                        // chapter is unlocked.
                        LevelInfo[] arrayChapterLevel = LevelInfoModel.GetChapterArray(ChapterInfoData.datas[count].Id);
                        foreach (LevelInfo levelInfo in arrayChapterLevel) {
                                GameSettings.UnlockLevel(levelInfo);
                        }
                        itemName = i18n.GetString(201);
                } else if (itemType.Equals(ItemTypeEnum.upgrade.ToString())) {
                } else if (itemType.Equals(ItemTypeEnum.paint.ToString())) {
                } else if (itemType.Equals(ItemTypeEnum.gift.ToString())) {
                        GiftInfo giftInfo = GiftInfoModel.GetGiftInfoById(count);
                        // A speacilpack gift marks every gift of the same type as received, and
                        // its items are granted at ten times their listed count, e.g. 3 becomes
                        // 30; other gifts mark only themselves.
                        if (giftInfo.Type.Equals(GiftInfo.TypeEnum.speacilpack.ToString())) {
                                List<GiftInfo> listGiftInfo = GiftInfoModel.GetGiftInfoByType(giftInfo.Type);
                                foreach (GiftInfo giftInfoNew in listGiftInfo) {
                                        GameSettings.GotGift(giftInfoNew);
                                }
                        } else {
                                GameSettings.GotGift(giftInfo);
                        }

                        foreach (GiftItemInfo giftItemInfo in giftInfo.ItemList) {
                                string tipNew = string.Empty;
                                if (giftInfo.Type.Equals(GiftInfo.TypeEnum.speacilpack.ToString())) {
                                        // Recursion grants each contained item and returns its
                                        // tip, and the tips are joined with newlines.
                                        tipNew = GetItem(giftItemInfo.Type, giftItemInfo.Count * 10);
                                } else {
                                        tipNew = GetItem(giftItemInfo.Type, giftItemInfo.Count);
                                }
                                if (string.IsNullOrEmpty(itemTip)) {
                                        itemTip += tipNew;
                                } else {
                                        itemTip += "\n" + tipNew;
                                }
                        }
                } else if (itemType.Equals(ItemTypeEnum.level.ToString())) {
                } else if (itemType.Equals(ItemTypeEnum.treasure.ToString())) {
                }
                //设置完值后刷新属性
                TitleBarInfoWidget.UpdateDataAfterGetReward();
                // When no tips were collected, as for coins or an empty car list, a single line
                // formatted with name and count is returned.
                return string.IsNullOrEmpty(itemTip) ? string.Format(i18n.GetString(568), itemName, itemCount) : itemTip;
        }
}
