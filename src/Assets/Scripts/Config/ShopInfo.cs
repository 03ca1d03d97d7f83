/// <summary>
/// 商店中的一件商品：所在页签、文案和对应的购买信息
/// </summary>
public class ShopInfo {
        // 商店页签：钻石、金币（用钻石兑换）、车辆包、道具
        public enum TypeEnum {
                /// <summary>
                /// The string forms of these names are what the Type field holds and what
                /// ShopInfoModel.GetShopInfoList matches against, so renaming a member changes the
                /// type text of every shop entry.
                /// </summary>
                diamond = 0,
                exchange = 1,
                carpack = 2,
                item = 3
        }

        private int id;
        private string type;
        private int nameId;
        private int titleId;
        private int detailId;
        private string img;
        /// <summary>
        /// Only an ID into the buy table; the full BuyInfo is resolved on demand.
        /// </summary>
        private int buyId;

        public ShopInfo(int id, string type, int nameId, int titleId, int detailId, string img, int buyId) {
                this.id = id;
                this.type = type;
                this.nameId = nameId;
                this.titleId = titleId;
                this.detailId = detailId;
                this.img = img;
                this.buyId = buyId;
        }

        public int Id {
                get { return this.id; }
        }

        public string Type {
                get { return this.type; }
        }

        public int NameId {
                get { return this.nameId; }
        }

        public int TitleId {
                get { return this.titleId; }
        }

        public int DetailId {
                get { return this.detailId; }
        }

        public string Img {
                get { return this.img; }
        }

        public BuyInfo BuyInfo {
                // Looked up through BuyInfoModel on every access rather than cached, so sorting by
                // it, as GetSuitedShopInfo does, repeats the lookup for each comparison.
                get { return BuyInfoModel.GetInfo(this.buyId); }
        }
}
