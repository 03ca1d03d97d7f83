/*
 * Routes real-money purchases. Pay stores the result delegate, maps the buy id to a pay point, and
 * then either fails at once or sends the order through PlatformUtil, naming Constant.TAG_OBJ_PAY
 * as the receiving object. PayResult removes the loading dialog and passes the outcome to the
 * stored delegate, clearing it first so it runs once. The carrier check decides whether the game
 * shows its own confirm dialog and loading, and whether it buys automatically after a top-up.
 */
using UnityEngine;

/// <summary>
/// 人民币支付：经PlatformUtil交给设备的计费SDK，结果回调给购买流程
/// </summary>
public class Payment {
        private static string TAG = "Payment";

        // 支付结果码
        public const int PAY_CODE_FAILED = -1;

        // 中国电信的IMSI号段
        private static readonly string[] IMSI_CHINA_TELECOM = new string[] { "46003", "46005", "46011" };

        public delegate void PayResultDelegate(bool isPaySuccess, int payCode);

        /// <summary>
        /// Only one pending order is tracked, so a new Pay replaces the delegate of any earlier
        /// order that has not returned yet.
        /// </summary>
        private static PayResultDelegate delPayResult;

        public static void Log(string tag, string msg) {
                Debug.Log(tag + ":" + msg);
        }

        /// <summary>
        /// 当前生效的计费插件，0为没有可用的计费
        /// </summary>
        public static int CurrentPayWay {
                get { return PlatformUtil.GetPayWay(); }
        }

        public static string PayWayFormat {
                get { return Utils.FormatDoubleDigit(CurrentPayWay); }
        }

        public static bool IsChinaTelecom() {
                string imsi = PlatformUtil.GetIMSI();
                if (string.IsNullOrEmpty(imsi)) {
                        return false;
                }
                // This is a prefix match on the IMSI. A null or empty IMSI counts as no match.
                foreach (string prefix in IMSI_CHINA_TELECOM) {
                        if (imsi.StartsWith(prefix)) {
                                return true;
                        }
                }
                return false;
        }

        /// <summary>
        /// 电信的计费界面自带确认，其余由游戏先弹确认框
        /// </summary>
        public static bool NeedShowConfirmDialog() {
                return !IsChinaTelecom();
        }

        /// <summary>
        /// 等待计费结果时显示loading（电信的计费界面自带等待）
        /// </summary>
        public static bool NeedShowPayLoading() {
                return !IsChinaTelecom();
        }

        /// <summary>
        /// 充值不足的货币后，玩家已在游戏的确认框中同意完成购买，则直接买下原来的商品
        /// </summary>
        public static bool AutoPayAfterCharge() {
                return NeedShowConfirmDialog();
        }

        /// <summary>
        /// 下单：isBuyDirectly为false时，是为购买buyInfoOriginal而充值不足的货币
        /// </summary>
        public static void Pay(bool isBuyDirectly, BuyInfo buyInfoOriginal, int buyId, PayResultDelegate delResult) {
                delPayResult = delResult;
                int payPoint = PaymentSettings.GetPayPointFromBuyID(buyId);
                Log(TAG, "Pay:" + buyId + ",payPoint:" + payPoint + ",payWay:" + CurrentPayWay
                        + (isBuyDirectly || null == buyInfoOriginal ? string.Empty : ",for:" + buyInfoOriginal.Name));

                // This early exit still goes through PayResult, so the caller gets a failure and
                // the loading dialog is removed.
                if (GameSettings.PayForbided || !Constant.isRealPay || payPoint == PaymentSettings.PAY_POINT_NONE) {
                        // 禁止付费、试玩版或不是计费点
                        PayResult(false, PAY_CODE_FAILED);
                        return;
                }

                BuyInfo buyInfo = BuyInfoModel.GetInfo(buyId);
                PlatformUtil.Instance.Pay_Oder(Utils.FormatDoubleDigit(payPoint), buyInfo.Name, buyInfo.Currency.ToString(), Constant.TAG_OBJ_PAY);
                // The order is still sent first. With a pay way of 0 or less, the failure is
                // reported right away.
                if (CurrentPayWay <= 0) {
                        // 设备上没有生效的计费插件，订单不会有结果
                        PayResult(false, PAY_CODE_FAILED);
                }
        }

        /// <summary>
        /// 计费结果：关闭等待框，交给购买流程
        /// </summary>
        private static void PayResult(bool isPaySuccess, int payCode) {
                Log(TAG, "PayResult:" + isPaySuccess + "," + payCode);
                ComponentConstant.RemoveDialogLoading();
                // delPayResult is cleared before the call, so the callback can start a new Pay
                // without its new delegate being wiped.
                PayResultDelegate del = delPayResult;
                delPayResult = null;
                if (null != del) {
                        del(isPaySuccess, payCode);
                }
        }
}
