/// <summary>
/// 商店的商品：钻石、金币（钻石兑换）、车辆包、道具，各取BuyInfoData中对应的购买项
/// </summary>
public class ShopInfoData {
        /// <summary>
        /// Each ID equals the entry's index in datas, because ShopInfoModel.GetShopInfo returns
        /// datas[id]. Inserting or reordering entries requires renumbering these constants to
        /// match.
        /// </summary>
        public const int SHOP_DIAMONDPACK_1 = 0;
        public const int SHOP_DIAMONDPACK_2 = 1;
        public const int SHOP_DIAMONDPACK_3 = 2;
        public const int SHOP_DIAMONDPACK_4 = 3;
        /// <summary>
        /// Coin packs are bought with diamonds, sit in the EXCHANGE tab and point at the _IOS buy
        /// entries.
        /// </summary>
        public const int SHOP_COINPACK_1 = 4;
        public const int SHOP_COINPACK_2 = 5;
        public const int SHOP_COINPACK_3 = 6;
        public const int SHOP_COINPACK_4 = 7;
        /// <summary>
        /// Car packs, each with its own image. GetDiscount prices any buy entry of item type car as
        /// the sum of its cars' prices.
        /// </summary>
        public const int SHOP_CARPACK_1 = 8;
        public const int SHOP_CARPACK_2 = 9;
        public const int SHOP_CARPACK_3 = 10;
        public const int SHOP_CARPACK_4 = 11;
        /// <summary>
        /// Item tab: gas, three single boosts and a treasure pack. The three boosts take detail
        /// text IDs from a separate range (323 to 325).
        /// </summary>
        public const int SHOP_GASPACK = 12;
        public const int SHOP_N2O = 13;
        public const int SHOP_DASH = 14;
        public const int SHOP_MAGNET = 15;
        public const int SHOP_ITEMPACK = 16;
        /// <summary>
        /// Count of shop IDs, equal to datas.Length as long as every constant has exactly one
        /// entry.
        /// </summary>
        public const int _ID_MAX = 17;

        /// <summary>
        /// Tab names are kept as strings because ShopInfo stores its type as text. They are
        /// declared before datas so static initialisation sets them before the entries read them.
        /// </summary>
        private static readonly string DIAMOND = ShopInfo.TypeEnum.diamond.ToString();
        private static readonly string EXCHANGE = ShopInfo.TypeEnum.exchange.ToString();
        private static readonly string CARPACK = ShopInfo.TypeEnum.carpack.ToString();
        private static readonly string ITEM = ShopInfo.TypeEnum.item.ToString();

        /// <summary>
        /// Constructor arguments: ID, tab, name, title and detail text IDs, image name, buy entry
        /// ID.
        /// </summary>
        public static readonly ShopInfo[] datas = new ShopInfo[] {
                new ShopInfo(SHOP_DIAMONDPACK_1, DIAMOND, 16, 30, 47, "item_diamond", BuyInfoData.BUY_ITEM_DIAMONDPACK_1),
                new ShopInfo(SHOP_DIAMONDPACK_2, DIAMOND, 17, 31, 48, "item_diamond", BuyInfoData.BUY_ITEM_DIAMONDPACK_2),
                new ShopInfo(SHOP_DIAMONDPACK_3, DIAMOND, 18, 32, 49, "item_diamond", BuyInfoData.BUY_ITEM_DIAMONDPACK_3),
                new ShopInfo(SHOP_DIAMONDPACK_4, DIAMOND, 19, 33, 50, "item_diamond", BuyInfoData.BUY_ITEM_DIAMONDPACK_4),

                new ShopInfo(SHOP_COINPACK_1, EXCHANGE, 20, 34, 51, "item_coin", BuyInfoData.BUY_ITEM_COINPACK_1_IOS),
                new ShopInfo(SHOP_COINPACK_2, EXCHANGE, 21, 35, 52, "item_coin", BuyInfoData.BUY_ITEM_COINPACK_2_IOS),
                new ShopInfo(SHOP_COINPACK_3, EXCHANGE, 22, 36, 53, "item_coin", BuyInfoData.BUY_ITEM_COINPACK_3_IOS),
                new ShopInfo(SHOP_COINPACK_4, EXCHANGE, 23, 37, 54, "item_coin", BuyInfoData.BUY_ITEM_COINPACK_4_IOS),

                new ShopInfo(SHOP_CARPACK_1, CARPACK, 26, 43, 57, "item_CAR_HX", BuyInfoData.BUY_ITEM_CARPACK_1),
                new ShopInfo(SHOP_CARPACK_2, CARPACK, 27, 44, 58, "item_CAR_MUSTANG", BuyInfoData.BUY_ITEM_CARPACK_2),
                new ShopInfo(SHOP_CARPACK_3, CARPACK, 28, 45, 59, "item_CAR_LP570", BuyInfoData.BUY_ITEM_CARPACK_3),
                new ShopInfo(SHOP_CARPACK_4, CARPACK, 29, 46, 60, "item_CAR_AGERA", BuyInfoData.BUY_ITEM_CARPACK_4),

                new ShopInfo(SHOP_GASPACK, ITEM, 24, 38, 55, "item_gas", BuyInfoData.BUY_ITEM_GASPACK),
                new ShopInfo(SHOP_N2O, ITEM, 8, 39, 323, "item_n2o", BuyInfoData.BUY_ITEM_N2O_MORE),
                new ShopInfo(SHOP_DASH, ITEM, 9, 40, 324, "item_dash", BuyInfoData.BUY_ITEM_DASH_MORE),
                new ShopInfo(SHOP_MAGNET, ITEM, 10, 41, 325, "item_magnet", BuyInfoData.BUY_ITEM_MAGNET_MORE),
                new ShopInfo(SHOP_ITEMPACK, ITEM, 25, 42, 56, "item_treasure", BuyInfoData.BUY_ITEM_ITEMPACK),
        };
}
