/*
 * Shows one of four treasure-box slots on a race result screen and grants the box's contents when
 * it is opened. Create places the slot and calls Init. A shown slot becomes a tappable box whose
 * condition icon is a medal for a free box (negative BuyId) or a diamond with a price; a hidden
 * slot only shows its unlock condition and makes Create return null. A tap buys the box through
 * BuyInfoModel, and on success OpenTreasureSuccess reports analytics, swaps the box for the
 * opening effect, adds the item in GameSettings, shows a label and a toast, and calls the
 * after-open callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ItemResultAwardTreasureWidget : AbstractWidget
{
    /// <summary>
    /// Controller passed to BuyInfoModel.Buy when the box is opened.
    /// </summary>
    private AbstractController parentController;
    private int index;
    private bool isShow;
    private TreasureInfo treasureInfo;
    private LevelInfo levelInfo;
    /// <summary>
    /// Called after a box has been opened and its item granted.
    /// </summary>
    private Constant.VoidVoidDelegate delAfterOpen;

    /// <summary>
    /// Closed-box effect, removed when the box opens.
    /// </summary>
    private GameObject effectBox;

    public UISprite imgItemCondition;
    public UILabel labelCountCondition;
    public UISprite imgItem;
    public GameObject imgGet;
    public UILabel labelCondition;
    public UILabel labelItemGet;

    public override void Start()
    {
        base.Start();
    }

    public ItemResultAwardTreasureWidget Init(AbstractController parentController, int index, bool isShow, TreasureInfo treasureInfo, LevelInfo levelInfo, Constant.VoidVoidDelegate delAfterOpen) 
    {
        this.parentController = parentController;
        this.index = index;
        this.isShow = isShow;
        this.treasureInfo = treasureInfo;
        this.levelInfo = levelInfo;
        this.delAfterOpen = delAfterOpen;

        if (this.isShow)
        {
            effectBox = ParticleConstant.ShowEffectBox(gameObject, imgItem);
            if (treasureInfo.BuyId < 0)
            {
                imgItemCondition.spriteName = "ico_medal";
                Destroy(labelCountCondition.gameObject);
                imgItem.spriteName = "item_treasure";
            }
            else
            {
                imgItemCondition.spriteName = "ico_diamond";
                BuyInfo buyInfo = BuyInfoModel.GetInfo(treasureInfo.BuyId);
                // Paid boxes show the BuyInfo currency amount as their price.
                labelCountCondition.text = buyInfo.Currency + "";
                imgItem.spriteName = "item_treasure_sp";
            }
            imgGet.gameObject.SetActive(false);
            labelItemGet.gameObject.SetActive(false);
            Destroy(labelCondition.gameObject);
            // Only shown slots react to taps.
            SetDelegate(OpenTreasure);
            return this;
        }
        else
        {
            Destroy(imgItemCondition.gameObject);
            Destroy(labelCountCondition.gameObject);
            Destroy(imgItem.gameObject);
            Destroy(imgGet.gameObject);
            Destroy(labelItemGet.gameObject);

            labelCondition.text = string.Format(i18n.GetString(360), this.index + 1);
            // Hidden slots return null, so callers of Create get null for them.
            return null;
        }
    }

    private void OpenTreasure(GameObject button)
    {
        // OpenTreasureSuccess is passed as the success callback of the purchase.
        BuyInfoModel.Buy(treasureInfo.BuyId, null, parentController, OpenTreasureSuccess, null);
    }

    private void OpenTreasureSuccess(string msg)
    {
        // A BuyInfo for the box's BuyId marks a paid box. This picks the analytics event here and,
        // below, skips the bonus report that free boxes send.
        if (BuyInfoModel.GetInfo(treasureInfo.BuyId) != null)
        {
            UMengConstant.OnEvent("Exchange", string.Format("BoxVIP_{0}", Utils.FormatDoubleDigit(levelInfo.Id)));
            UMengConstant.CheckFirstOpenBoxVIP();
        }
        else
        {
            UMengConstant.CheckFirstOpenBox();
        }

        if (null != effectBox)
        {
            Destroy(effectBox);
        }

        ParticleConstant.ShowEffectOpenBox(gameObject, imgItem);

        // Stops the box's scale tween and resets the scale, so the item icon shows at normal size.
        if (imgItem.GetComponent<TweenScale>())
        {
            Destroy(imgItem.GetComponent<TweenScale>());
            imgItem.transform.localScale = new Vector3(1, 1, 1);
        }

        string type = treasureInfo.Type;
        int countItem = treasureInfo.Count;
        // Count shown to the player; for cars, Count holds a car id, so this becomes 1 or 0.
        int countUnlock = countItem;
        string itemName = null;
        // Each branch sets the icon and name, adds Count to the matching GameSettings total, and
        // reports a bonus for free boxes. Example: a free gas box with Count 3 adds 3 gas and
        // shows the gas name with 3.
        if (type.Equals(GameData.ItemTypeEnum.coin.ToString()))
        {
            imgItem.spriteName = GameData.ItemImgEnum.item_coin.ToString();
            itemName = i18n.GetString(5);
            GameSettings.AddCountCoin(countItem);
            if (BuyInfoModel.GetInfo(treasureInfo.BuyId) == null)
            {
                UMengConstant.Bonus("T_ITEM_COIN", countItem, 1, 2);
            }
        }
        else if (type.Equals(GameData.ItemTypeEnum.diamond.ToString()))
        {
            imgItem.spriteName = GameData.ItemImgEnum.item_diamond.ToString();
            itemName = i18n.GetString(6);
            GameSettings.AddCountDiamond(countItem);
            if (BuyInfoModel.GetInfo(treasureInfo.BuyId) == null)
            {
                UMengConstant.Bonus("T_ITEM_DIAMOND", countItem, 1000, 2);
            }
        }
        else if (type.Equals(GameData.ItemTypeEnum.gas.ToString()))
        {
            imgItem.spriteName = GameData.ItemImgEnum.item_gas.ToString();
            itemName = i18n.GetString(7);
            GameSettings.AddCountGas(countItem);
            if (BuyInfoModel.GetInfo(treasureInfo.BuyId) == null)
            {
                UMengConstant.Bonus("T_ITEM_GAS", countItem, 1000, 2);
            }
        }
        else if (type.Equals(GameData.ItemTypeEnum.n2o.ToString()))
        {
            imgItem.spriteName = GameData.ItemImgEnum.item_n2o.ToString();
            itemName = i18n.GetString(8);
            GameSettings.AddCountN2O(countItem);
            if (BuyInfoModel.GetInfo(treasureInfo.BuyId) == null)
            {
                UMengConstant.Bonus("T_ITEM_N2O", countItem, 500, 2);
            }
        }
        else if (type.Equals(GameData.ItemTypeEnum.dash.ToString()))
        {
            imgItem.spriteName = GameData.ItemImgEnum.item_dash.ToString();
            itemName = i18n.GetString(9);
            GameSettings.AddCountDash(countItem);
            if (BuyInfoModel.GetInfo(treasureInfo.BuyId) == null)
            {
                UMengConstant.Bonus("T_ITEM_DASH", countItem, 1000, 2);
            }
        }
        else if (type.Equals(GameData.ItemTypeEnum.magnet.ToString()))
        {
            imgItem.spriteName = GameData.ItemImgEnum.item_magnet.ToString();
            itemName = i18n.GetString(10);
            GameSettings.AddCountMagnet(countItem);
            if (BuyInfoModel.GetInfo(treasureInfo.BuyId) == null)
            {
                UMengConstant.Bonus("T_ITEM_MAGNET", countItem, 500, 2);
            }
        }
        else if (type.Equals(GameData.ItemTypeEnum.car.ToString()))
        {
            // Here Count is used as the car id.
            CarInfo carInfo = CarInfoModel.GetCarInfo(countItem);
            if (carInfo != null)
            {
                imgItem.spriteName = GameData.ItemImgEnum.item_CAR_ + carInfo.Alias;
                GameSettings.UnlockCar(carInfo);
                itemName = i18n.GetString(carInfo.NameId);
                countUnlock = 1;
            }
            else
            {
                // An unknown car id leaves itemName null, so no label or toast appears.
                imgItem.spriteName = String.Empty;
                countUnlock = 0;
            }
        }

        // A type that matches no branch also leaves itemName null and shows nothing.
        if (itemName != null)
        {
            labelItemGet.text = string.Format(i18n.GetString(2), itemName, countUnlock);
            labelItemGet.gameObject.SetActive(true);
            ToastWidget.Toast(string.Format(i18n.GetString(568), itemName, countUnlock));
        }
        // The got marker appears 0.5 s later; Invoke finds OpenTreasureInvoke by its name.
        Invoke("OpenTreasureInvoke", 0.5f);
        if (null != delAfterOpen)
        {
            delAfterOpen();
        }
        this.Disabled();
    }

    protected void OpenTreasureInvoke()
    {
        imgGet.gameObject.SetActive(true);
    }

    public static ItemResultAwardTreasureWidget Create(AbstractController parentController, GameObject parent, int index, bool isShow, TreasureInfo treasureInfo, LevelInfo levelInfo, Constant.VoidVoidDelegate delAfterOpen)
    {
        GameObject tree = Instantiate(Resources.Load("Prefab/Component/ItemResultAwardTreasure")) as GameObject;
        tree.transform.parent = parent.transform;
        // Four slots, 140 apart.
        tree.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, 4, 140), 0, 0);
        tree.transform.localScale = parent.transform.localScale;
        tree.transform.localEulerAngles = parent.transform.localEulerAngles;
        return tree.GetComponent<ItemResultAwardTreasureWidget>().Init(parentController, index, isShow, treasureInfo, levelInfo, delAfterOpen);
    }

    public void ShowGuide(List<string> objNameList, int minDepth, int direction, int tipId, UIEventListener.VoidDelegate delGuide)
    {
        // A null list raises every guide target; otherwise only the named objects are raised by
        // minDepth.
        if (objNameList == null || objNameList.Contains(imgGet.name))
        {
            imgGet.GetComponent<UIWidget>().depth += minDepth;
        }
        if (objNameList == null || objNameList.Contains(labelItemGet.name))
        {
            labelItemGet.depth += minDepth;
        }
        base.ShowGuide(objNameList, minDepth, direction, tipId, delGuide);
    }
}
