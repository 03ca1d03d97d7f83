/*
 * Numbers RMB-priced purchases as pay points by walking BuyInfoData in order, so the n-th RMB
 * entry is pay point n, counted from 1. Non-RMB or unknown IDs give PAY_POINT_NONE.
 */
using static GameData;

/// <summary>
/// 计费点设置：用人民币购买的商品按在BuyInfoData中的先后顺序编为计费点1,2,3...
/// </summary>
public class PaymentSettings {
        // 不是计费点（非人民币商品）
        public const int PAY_POINT_NONE = -1;

        public static int GetPayPointFromBuyID(int buyId) {
                int payPoint = 0;
                foreach (BuyInfo info in BuyInfoData.datas) {
                        if (info.TypeCurrency.Equals(CurrencyTypeEnum.RMB.ToString())) {
                                ++payPoint;
                                // The counter goes up before the ID check, so with RMB entries A,
                                // B and C, the ID of B returns 2.
                                if (info.Id == buyId) {
                                        return payPoint;
                                }
                        }
                }
                return PAY_POINT_NONE;
        }
}
