/*
 * Reads the static shop table: lookup by ID, filtering by tab, picking the pack that covers a
 * shortfall, and computing a displayed discount. GetDiscount relies on GetOriginalPrice, which
 * prices cars by summing each car's own price, gifts by their diamond value, and everything else
 * by scaling the unit price of the smallest same-item, same-currency entry. Cars and gifts are
 * converted into the pack's currency.
 */
using UnityEngine;
using System.Collections.Generic;
using static GameData;

public class ShopInfoModel {

        public static ShopInfo GetShopInfo(int id) {
                // Out-of-range IDs give null rather than throwing.
                if (id < 0 || id >= ShopInfoData.datas.Length) {
                        return null;
                }
                return ShopInfoData.datas[id];
        }

        /// <summary>
        /// 某个页签的商品
        /// </summary>
        public static List<ShopInfo> GetShopInfoList(string type) {
                List<ShopInfo> list = new List<ShopInfo>();
                foreach (ShopInfo info in ShopInfoData.datas) {
                        // Exact string match on the tab name; an unknown tab yields an empty list.
                        if (info.Type.Equals(type)) {
                                list.Add(info);
                        }
                }
                return list;
        }

        /// <summary>
        /// 缺少lackCount个时推荐的商品：数量够用的最小一档，都不够则取最大一档
        /// </summary>
        public static ShopInfo GetSuitedShopInfo(string type, int lackCount) {
                List<ShopInfo> list = GetShopInfoList(type);
                // Sorted ascending by item count. With packs of 100, 300 and 600, a lackCount of
                // 150 returns the 300 pack; with 1000 none qualifies and the 600 pack is returned.
                list.Sort(delegate(ShopInfo a, ShopInfo b) { return a.BuyInfo.ItemCount.CompareTo(b.BuyInfo.ItemCount); });
                foreach (ShopInfo info in list) {
                        if (info.BuyInfo.ItemCount >= lackCount) {
                                return info;
                        }
                }
                return list.Count > 0 ? list[list.Count - 1] : null;
        }

        /// <summary>
        /// 折扣：[0]为几折（10为不打折），[1]为原价（与售价同一货币）
        /// </summary>
        public static int[] GetDiscount(ShopInfo shopInfo) {
                BuyInfo buyInfo = shopInfo.BuyInfo;
                float original = GetOriginalPrice(buyInfo);
                int discount = 10;
                if (original > buyInfo.Currency) {
                        // Example: original 300 and price 240 give 240*10/300 = 8 on the tens
                        // scale. The 0.001 keeps a float result like 7.9999 from flooring to 7.
                        discount = Mathf.FloorToInt(buyInfo.Currency * 10f / original + 0.001f);
                }
                return new int[] { discount, Mathf.RoundToInt(original) };
        }

        /// <summary>
        /// 原价：车辆按各车售价之和，礼包按其价值，其余按同货币同道具最小一档的单价
        /// </summary>
        private static float GetOriginalPrice(BuyInfo buyInfo) {
                // Target currency for every conversion below; Enum.Parse throws if TypeCurrency is
                // not a CurrencyTypeEnum name.
                int destType = (int)System.Enum.Parse(typeof(CurrencyTypeEnum), buyInfo.TypeCurrency);
                if (buyInfo.TypeItem.Equals(ItemTypeEnum.car.ToString())) {
                        float total = 0f;
                        foreach (CarInfo carInfo in CarInfoModel.GetCarInfoListByItemId(buyInfo.Item)) {
                                BuyInfo carBuyInfo = BuyInfoModel.GetInfo(carInfo.BuyId);
                                if (null != carBuyInfo) {
                                        total += BuyInfoModel.ExchangeCurrency(carBuyInfo.TypeCurrency, carBuyInfo.Currency, destType);
                                }
                        }
                        return total;
                } else if (buyInfo.TypeItem.Equals(ItemTypeEnum.gift.ToString())) {
                        GiftInfo giftInfo = GiftInfoModel.GetGiftInfoById(buyInfo.Item);
                        return BuyInfoModel.ExchangeCurrency(CurrencyTypeEnum.DIA.ToString(), giftInfo.TotalValueOfDiamond, destType);
                }

                // Ends holding the same-item, same-currency entry with the smallest positive Item
                // below this one's, or this entry itself if none is smaller.
                BuyInfo baseInfo = buyInfo;
                foreach (BuyInfo info in BuyInfoData.datas) {
                        if (info.TypeItem.Equals(buyInfo.TypeItem) && info.TypeCurrency.Equals(buyInfo.TypeCurrency)
                                && info.Item > 0 && info.Item < baseInfo.Item) {
                                baseInfo = info;
                        }
                }
                // With no positive base quantity the sale price is used as the original, so
                // GetDiscount reports 10.
                if (baseInfo.Item <= 0) {
                        return buyInfo.Currency;
                }
                // Example: a base entry of 60 for 6 units, with this entry at 30 units, gives 60 /
                // 6 * 30 = 300.
                return baseInfo.Currency / baseInfo.Item * buyInfo.Item;
        }
}
