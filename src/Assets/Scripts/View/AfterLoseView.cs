/*
 * Fills the three offer buttons of the after-lose screen and picks a hint text from the level's
 * mode. Each button is set up either with its buy delegate and a price, or with its bought
 * delegate and a label once bought or no longer needed; BuyedItem01 and BuyedItem02 switch a
 * button afterwards. The delegate fields must be set by the controller before Init or Start run.
 */
using UnityEngine;
using static GameData;

public class AfterLoseView : AbstractView {
        public UITexture mask;
        public UILabel labelTitle;
        public ImageButtonWidget btnClose;
        public ItemAfterLoseWidget btnItem01;
        public ItemAfterLoseWidget btnItem02;
        public ItemAfterLoseWidget btnItem03;
        public UILabel labelTip;

        /// <summary>
        /// Set by AfterLoseController.Awake; Init and Start read them.
        /// </summary>
        public UIEventListener.VoidDelegate delClose;
        public UIEventListener.VoidDelegate delBuyItem01;
        public UIEventListener.VoidDelegate delBuyedItem01;
        public UIEventListener.VoidDelegate delBuyItem02;
        public UIEventListener.VoidDelegate delBuyedItem02;
        public UIEventListener.VoidDelegate delBuyItem03;

        private void Awake() {
                labelTitle.text = i18n.GetString(368);
                labelTip.text = i18n.GetString(642);
        }

        private void Start() {
                btnClose.SetDelegate(delClose);
        }

        public void Init(ItemPlayerResultWidget itemHero) {
                CarInfo carInfo = CarInfoModel.GetSelected();
                // A car with every stat full shows the bought state instead of a price.
                if (!carInfo.IsAllFull) {
                        btnItem01.Init(delBuyItem01, i18n.GetString(369), i18n.GetString(370), (int) carInfo.RemainUpgradeBuyInfo.Currency);
                } else {
                        btnItem01.Init(delBuyedItem01, i18n.GetString(369), i18n.GetString(370), i18n.GetString(371));
                }

                CarInfo carIncubusInfo = CarInfoModel.GetCarInfo(GameData.VAL_COMMEND_CAR_AFTER_LOSE);
                // The recommended car offers a price only while it is still locked.
                if (carIncubusInfo.Locked) {
                        btnItem02.Init(delBuyItem02, i18n.GetString(372), i18n.GetString(373), (int) BuyInfoModel.GetInfo(carIncubusInfo.BuyId).Currency);
                } else {
                        btnItem02.Init(delBuyedItem02, i18n.GetString(372), i18n.GetString(373), i18n.GetString(374));
                }

                ShopInfo shoinfo = ShopInfoModel.GetShopInfo(GameData.VAL_SHOP_INFO_AFTER_LOSE);
                btnItem03.Init(delBuyItem03, i18n.GetString(375), i18n.GetString(376), (int) shoinfo.BuyInfo.Currency);
                LevelInfo levelInfo = itemHero.LevelInfo;
                string tip = string.Empty;
                // Modes 1 and 0 always get their own tip; modes 2 to 5 get one only when
                // IsPassSketchy is true, and any other mode with IsPassSketchy gets none. A false
                // IsPassSketchy gives the fallback, e.g. mode 3 without it shows string 746.
                if (levelInfo.ModeId == 1) {
                        tip = i18n.GetString(740);
                }
                else if(levelInfo.ModeId == 0)
                {
                        tip = i18n.GetString(741);
                }else if(itemHero.IsPassSketchy) {
                        if(levelInfo.ModeId == 2) {
                                tip = i18n.GetString(742);
                        }else if(levelInfo.ModeId == 4){
                                tip = i18n.GetString(743);
                        }else if(levelInfo.ModeId == 3){
                                tip = i18n.GetString(744);
                        }else if(levelInfo.ModeId == 5){
                                tip = i18n.GetString(745);
                        }
                }else {
                        tip = i18n.GetString(746);
                }

                // The guide is created with the mask's depth and the chosen tip.
                ResultAfterLoseGuide.Create(gameObject, mask.depth, this, tip);
        }

        /// <summary>
        /// Switches the upgrade button to its bought state after a successful purchase.
        /// </summary>
        public void BuyedItem01() {
                btnItem01.Init(delBuyedItem01, i18n.GetString(369), i18n.GetString(370), i18n.GetString(371));
        }

        public void BuyedItem02() {
                btnItem02.Init(delBuyedItem02, i18n.GetString(372), i18n.GetString(373), i18n.GetString(374));
        }
}
