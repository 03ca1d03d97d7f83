/*
 * Controls the offer screen shown after a lost race, which sells a full upgrade of the selected
 * car, a recommended car, or a shop entry. Each button starts BuyInfoModel.Buy with a success
 * callback that applies or reports the purchase, and the first two also switch their button to its
 * bought state; no fail callback is passed. Create instantiates the view under a parent, pushes it
 * onto the ResultController on UIRoot and calls Init. Back switches to a car bought here before
 * removing the screen.
 */
using UnityEngine;
using static GameData;

public class AfterLoseController : AbstractController {
        private static string TAG = "AfterLoseController";
        private AfterLoseView afterLoseView;
        private AbstractController parentController;
        /// <summary>
        /// Id of the car bought on this screen, null until BuyItem02Success; Back selects it when
        /// the screen closes.
        /// </summary>
        private int? carIdBuyed = null;

        /// <summary>
        /// Delegates are assigned in Awake, which Unity runs during Instantiate, so they exist
        /// before Create calls Init and before the view's Start hands delClose to its button.
        /// </summary>
        private void Awake() {
                afterLoseView = GetComponent<AfterLoseView>();
                afterLoseView.delClose = Back;
                afterLoseView.delBuyItem01 = BuyItem01;
                afterLoseView.delBuyedItem01 = BuyedItem01;
                afterLoseView.delBuyItem02 = BuyItem02;
                afterLoseView.delBuyedItem02 = BuyedItem02;
                afterLoseView.delBuyItem03 = BuyItem03;
        }

        private void Start() {
        }

        private void BuyItem01(GameObject button) {
                CarInfo carInfo = CarInfoModel.GetSelected();
                // The price covers the car's remaining upgrades; a null item name is passed to the
                // purchase.
                BuyInfo buyInfo = carInfo.RemainUpgradeBuyInfo;
                Payment.Log(TAG, "BuyItem01");
                BuyInfoModel.Buy(buyInfo, null, parentController, BuyItem01Success, null);
        }

        private void BuyItem01Success(string msg) {
                Payment.Log(TAG, "BuyItem01Success:" + msg);
                UMengConstant.OnEvent("Exchange", string.Format("Fail_Style1_{0}", Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().Id)));
                CarInfo carInfo = CarInfoModel.GetSelected();
                // Each stat is raised to its level count minus one, e.g. a count of 5 gives level
                // 4.
                GameSettings.UpgradeLevelMaxspeed(carInfo, carInfo.MaxspeedLevelCount - 1);
                GameSettings.UpgradeLevelAccele(carInfo, carInfo.AcceleLevelCount - 1);
                GameSettings.UpgradeLevelControl(carInfo, carInfo.ControlLevelCount - 1);
                GameSettings.UpgradeLevelCrash(carInfo, carInfo.CrashLevelCount - 1);
                ToastWidget.Toast(gameObject, i18n.GetString(553));
                afterLoseView.BuyedItem01();
        }

        private void BuyedItem01(GameObject button) {
                ComponentConstant.CreateAlert(null, parentController, i18n.GetString(554));
        }

        private void BuyItem02(GameObject button) {
                CarInfo carInfo = CarInfoModel.GetCarInfo(GameData.VAL_COMMEND_CAR_AFTER_LOSE);
                Payment.Log(TAG, "BuyItem02");
                // Buys by id, so BuyInfoModel.GetInfo resolves the price, and a negative BuyId
                // completes without payment.
                BuyInfoModel.Buy(carInfo.BuyId, i18n.GetString(carInfo.NameId), parentController, BuyItem02Success, null);
        }

        private void BuyItem02Success(string msg) {
                Payment.Log(TAG, "BuyItem02Success:" + msg);
                UMengConstant.OnEvent("Exchange", string.Format("Fail_Style2_{0}", Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().Id)));
                ToastWidget.Toast(gameObject, msg);
                // The car is not selected here; Back calls ChooseTheCar with this id when the
                // screen closes.
                carIdBuyed = GameData.VAL_COMMEND_CAR_AFTER_LOSE;
                afterLoseView.BuyedItem02();
        }

        private void BuyedItem02(GameObject button) {
                ComponentConstant.CreateAlert(null, parentController, i18n.GetString(555));
        }

        private void BuyItem03(GameObject button) {
                ShopInfo shopInfo = ShopInfoModel.GetShopInfo(GameData.VAL_SHOP_INFO_AFTER_LOSE);
                Payment.Log(TAG, "BuyItem03");
                BuyInfoModel.Buy(shopInfo.BuyInfo, i18n.GetString(shopInfo.NameId), parentController, BuyItem03Success, null);
        }

        private void BuyItem03Success(string msg) {
                Payment.Log(TAG, "BuyItem03Success:" + msg);
                UMengConstant.OnEvent("Exchange", string.Format("Fail_Style3_{0}", Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().Id)));
                ToastWidget.Toast(gameObject, msg);
        }

        /// <summary>
        /// parentController is the ResultController passed by Create, and the purchase dialogs
        /// attach to it.
        /// </summary>
        private void Init(AbstractController parentController, ItemPlayerResultWidget itemHero) {
                this.parentController = parentController;
                ItemAssistantWidget.Create(gameObject, 0, ItemAssistantWidget.POS_LEFT_BOTTOM);
                afterLoseView.Init(itemHero);
        }

        public override void Back(GameObject button) {
                if (null != carIdBuyed) {
                        CarInfoModel.ChooseTheCar(carIdBuyed.Value);
                }
                Remove();
        }

        /// <summary>
        /// The new object copies the parent's local position, scale and rotation, and the
        /// controller is pushed onto the ResultController before Init runs.
        /// </summary>
        public static AbstractController Create(GameObject parent, ItemPlayerResultWidget itemHero) {
                GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewResultAfterLose"));
                GameObject root = GameObject.FindGameObjectWithTag("UIRoot");
                obj.transform.parent = parent.transform;
                obj.transform.localPosition = parent.transform.localPosition;
                obj.transform.localScale = parent.transform.localScale;
                obj.transform.localEulerAngles = parent.transform.localEulerAngles;
                AbstractController controller = obj.GetComponent<AfterLoseController>();
                root.GetComponent<ResultController>().PushView(controller);
                obj.GetComponent<AfterLoseController>().Init(root.GetComponent<ResultController>(), itemHero);
                return controller;
        }

}
