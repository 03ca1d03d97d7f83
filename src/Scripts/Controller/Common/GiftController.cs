/*
 * Shows a gift offer popup and runs its purchase. Create instantiates the ViewGift prefab, whose
 * Awake wires the view buttons, then Init stores the callbacks and context, and the popup is
 * pushed onto parentController. A get press buys through BuyInfoModel; BuySuccess selects the
 * gift's car, logs an analytics event, shows a toast and closes through Confirm. Confirm calls the
 * caller's confirm delegate, re-enables the shared views and removes the popup 0.2 seconds later,
 * while Cancel leaves it open. With showDetail false the popup sits off screen and buys on its
 * own.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GiftController : AbstractController
{

    private GiftView giftView;
    private CommonController commonController;
    private AbstractController parentController;
    private GameObject parentPanel4Toast;

    private GiftInfo giftInfo;
    private GiftInfo giftInfo2Replace;
    private UIEventListener.VoidDelegate delConfirm;
    private UIEventListener.VoidDelegate delCancel;

    /// <summary>
    /// Cleared by DisableClick; while false, GetGift starts no purchase.
    /// </summary>
    private bool clickAble = true;

    void Awake()
    {
        giftView = GetComponent<GiftView>();
        giftView.delGet = new UIEventListener.VoidDelegate(GetGift);
        giftView.delGetSpecial = new Constant.VoidObjDelegate(GetGiftSpecial);
        giftView.delService = new UIEventListener.VoidDelegate(Service);
        // Cancel goes through Back, so closing can first ask for confirmation.
        giftView.delCancel = new UIEventListener.VoidDelegate(Back);

        DisableStoreView();
        DisableLevelView();
        DisableCarView();
    }

    // Use this for initialization
    void Start()
    {
    }

    public void GetGiftSpecial(object obj)
    {
        // Replaces the gift given to Init with the one the view passes, so the later success
        // handling also uses it.
        this.giftInfo = (GiftInfo)obj;
        GetGift(null);
    }

    public void GetGift(GameObject button)
    {
        if (clickAble)
        {
            BuyInfoModel.Buy(this.giftInfo.BuyInfo, this.giftInfo.Name, parentController, new Constant.VoidStringDelegate(BuySuccess), null);
        }
    }

    private static string TAG = "GiftController";

    private void BuySuccess(string msg)
    {
        Payment.Log(TAG, "BuySuccess:" + msg);
        // Selects the gift's car; before the guide is finished, the highest unlocked car is
        // selected instead.
        CarInfoModel.ChooseTheCar(this.giftInfo.CarId);
        if (!GuideConstant.GuideFinished)
        {
            CarInfoModel.ChooseTheMaxUnlockCar();
        }
        // With buy info, a test-car gift logs an event named after the first car for the item id
        // and any other gift logs its formatted gift and level ids; without buy info a first-pay
        // event is logged.
        if(null != this.giftInfo.BuyInfo) {
            if (this.giftInfo.Type.Equals(GiftInfo.TypeEnum.testcar.ToString())) {
                GiftItemInfo carInfo = this.giftInfo.GetItemByType(GiftInfo.TypeEnum.testcar.ToString(), GameData.ItemTypeEnum.car.ToString());
                if (null != carInfo) {
                    // For the car item, Count holds an item id rather than a quantity.
                    List<CarInfo> carList = CarInfoModel.GetCarInfoListByItemId(carInfo.Count);
                    if (carList.Count > 0) {
                        UMengConstant.OnEvent("Exchange", "Try_" + carList[0].Alias);
                    }
                }
            } else {
                UMengConstant.OnEvent(
                    "Exchange",
                    "Gift_"+Utils.FormatDoubleDigit(this.giftInfo.Id)+"_"+Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().Id)
                );
            }
        }else {
            UMengConstant.OnEvent(
                "Exchange",
                "FirstPay_Gift_" + Utils.FormatDoubleDigit(this.giftInfo.Id)
            );
        }
        giftView.DisableBtnGet();
        // Without buy info the toast shows the gift's item text instead of the purchase message.
        if (null == this.giftInfo.BuyInfo)
        {
            msg = BuyInfoModel.GetItem(GameData.ItemTypeEnum.gift.ToString(), this.giftInfo.Id);
        }
        float toastTime = ToastWidget.Toast(parentPanel4Toast, msg);
        // Closes as if confirmed, so the caller's confirm delegate runs after each successful
        // purchase.
        AfterGetGift();
    }

    protected void AfterGetGift()
    {
        Confirm(null);
    }

    private void Service(GameObject button)
    {
        ServiceController.Create(this.commonController, this.parentController, 200);
    }

    private void Init(CommonController commonController, AbstractController parentController, GiftInfo giftInfo, GiftInfo giftInfo2Replace, int minDepth, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel, Nullable<UnityEngine.Vector3> posInit, GameObject parentPanel4Toast)
    {
        this.commonController = commonController;
        this.parentController = parentController;
        this.parentPanel4Toast = parentPanel4Toast;
        this.giftInfo = giftInfo;
        this.giftInfo2Replace = giftInfo2Replace;
        this.delConfirm = delConfirm;
        this.delCancel = delCancel;

        ItemAssistantWidget itemAssistantWidget = ItemAssistantWidget.Create(this.gameObject, 50,
            ItemAssistantWidget.POS_LEFT_BOTTOM, null, false, null);
        giftView.ItemAssistant = itemAssistantWidget.gameObject;

        if (null != commonController)
        {
            // The car view stays disabled while the popup is open; Confirm re-enables it.
            commonController.DisableView();
        }
        giftView.Init(giftInfo, giftInfo2Replace, posInit);
        // Lifts every child widget by minDepth so the popup draws above others; minDepth 100 turns
        // depth 5 into 105, and zero or less leaves depths alone.
        if (minDepth > 0)
        {
            UIWidget[] widgets = this.GetComponentsInChildren<UIWidget>();
            foreach (UIWidget widget in widgets)
            {
                widget.depth += minDepth;
            }
        }

        Retain();
    }

    public void DisableClick()
    {
        giftView.DisableBtnGet();
        // Nothing here sets clickAble back to true.
        this.clickAble = false;
    }

    public override void Back(GameObject button)
    {
        // Gifts that need confirmation open a dialog instead of closing; the test-car dialog shows
        // the view's countdown and is kept on the view so Confirm and Cancel can clear it, and the
        // other dialog passes its delegates in Cancel, Confirm order.
        if (GiftInfoModel.NeedConfirmBeforeClose(this.giftInfo.Id))
        {
            if (this.giftInfo.Type.Equals(GiftInfo.TypeEnum.testcar.ToString())) {
                this.giftView.Dialog4TestCar = ComponentConstant.CreateDialog(this.commonController, this.parentController, string.Format(i18n.GetString(540), this.giftView.GiftCountDownTime), Confirm, Cancel);
            } else {
                ComponentConstant.CreateDialog(this.commonController, this.parentController, i18n.GetString(539), Cancel, Confirm).ReverseDelClose(false).InitText(null, 532, 533);
            }
        }
        else
        {
            Confirm(button);
        }
    }

    private void Confirm(GameObject button)
    {
        // Runs the caller's delegate before re-enabling the car view and the views disabled in
        // Awake.
        if (null != this.delConfirm)
        {
            this.delConfirm(button);
        }
        if (null != this.commonController)
        {
            this.commonController.EnableView();
        }
        EnableStoreView();
        EnableLevelView();
        EnableCarView();
        giftView.Dialog4TestCar = null;

        giftView.MoveOut();
        // Removal waits 0.2 seconds while the view moves out and is found by name, so
        // ConfirmInvoke must keep its name.
        base.Invoke("ConfirmInvoke", 0.2f);
    }

    protected void ConfirmInvoke()
    {
        Remove();
    }

    private void Cancel(GameObject button)
    {
        if (null != this.delCancel)
        {
            this.delCancel(button);
        }
        if (null != this.commonController)
        {
            // Leaves the popup open and the car view disabled.
            this.commonController.DisableView();
        }
        this.giftView.Dialog4TestCar = null;
    }

    public static GiftController Create(CommonController commonController, AbstractController parentController, GameObject parentPanel, GiftInfo giftInfo, GiftInfo giftInfo2Replace, int minDepth, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel, GameObject parentPanel4Toast = null, bool showDetail = true)
    {
		return Create (commonController, parentController, parentPanel, giftInfo, giftInfo2Replace, minDepth, delConfirm, delCancel, null, parentPanel4Toast, showDetail);
	}

    public static GiftController Create(CommonController commonController, AbstractController parentController, GameObject parentPanel, GiftInfo giftInfo, GiftInfo giftInfo2Replace, int minDepth, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel, Nullable<UnityEngine.Vector3> posInit, GameObject parentPanel4Toast = null, bool showDetail = true)
    {
		// A null giftInfo creates nothing and returns null.
		if (null != giftInfo) {
		    UnityEngine.GameObject obj = (UnityEngine.GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewGift"));
		    if (null == parentPanel) {
		        // Falls back to the object tagged PanelRoot; its transform is used even when
		        // showDetail is false.
		        parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
		    }
            if (showDetail)
            {
                obj.transform.parent = parentPanel.transform;
                obj.transform.localPosition = parentPanel.transform.localPosition;
            }
            else
            {
                // Without details the popup is left unparented and moved far outside the visible
                // area.
                obj.transform.localPosition = new Vector3(100000f, 1000000f, 0f);
            }
		    obj.transform.localScale = parentPanel.transform.localScale;
		    obj.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
		    obj.GetComponent<GiftController>().Init(commonController, parentController, giftInfo, giftInfo2Replace, minDepth, delConfirm, delCancel, posInit, parentPanel4Toast);
            GiftController giftController = obj.GetComponent<GiftController>();
            parentController.PushView(giftController);
            if (!showDetail)
            {
                // A zero-delay Invoke starts the purchase only after Create has returned.
                giftController.DelayCallGetGift();
            }
            return giftController;
        }
        return null;
	}

    private void DelayCallGetGift()
    {
        base.Invoke("GetGiftWithoutDetail", 0);
    }

    protected void GetGiftWithoutDetail()
    {
        GetGift(null);
    }
}
