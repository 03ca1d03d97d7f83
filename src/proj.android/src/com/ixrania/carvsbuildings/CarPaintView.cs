/*
 * Shows one ItemPaintWidget per paint of the selected car, plus a single buy button that follows
 * the paint the player picks. Each item reports its paint through ResetBtnBuy, which stores the
 * index that GetPaintBuyId and UnlockPaint later use.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarPaintView : AbstractView {
    /// <summary>
    /// Position of the picked paint in the car's PaintArray; -1 until ResetBtnBuy runs and again
    /// after UnlockPaint.
    /// </summary>
    private int index = -1;
    private LevelInfo levelInfo;
	public IconButtonWidget btnBuyPaint;
	public UIEventListener.VoidDelegate delBuyPaint;
    public GameObject panPaintList;
    private List<ItemPaintWidget> itemList = new List<ItemPaintWidget>();
	private void Start () {
		// delBuyPaint is set in the controller's Awake, which has already run by the time Start
		// does.
		btnBuyPaint.SetDelegate(delBuyPaint);
    }

    public void InitPaintList() {
        foreach (ItemPaintWidget iw in itemList) {
            Destroy(iw.gameObject);
        }
        itemList = new List<ItemPaintWidget>();
        levelInfo = LevelInfoModel.GetSelected();
        CarInfo carInfo = CarInfoModel.GetSelected();
        int countPaint = carInfo.PaintArray.Length;

        for (int i = 0; i < countPaint; i++) {
            ItemPaintWidget item = ItemPaintWidget.Create(panPaintList, i, countPaint,
                 ResetBtnBuy, levelInfo);
            itemList.Add(item);
        }
        // The saved paint index must lie within 0..PaintArray.Length-1, or this lookup throws.
        itemList[GameSettings.GetIndexCarPaint(carInfo)].Selected();
    }
    public void ResetBtnBuy(PaintInfo info, int index, float posX) {
        this.index = index;
        var buyId = info.BuyId;
        // The button shows only for a locked paint with a buy id of 0 or more, and moves to the
        // item's x while keeping its own y and z. Test levels always hide it.
        if (info.Locked && buyId >= 0) {
            btnBuyPaint.Show();
            btnBuyPaint.ShowCurrencyContent(buyId);
            btnBuyPaint.transform.localPosition = new Vector3(posX, 
                   btnBuyPaint.transform.localPosition.y,
                   btnBuyPaint.transform.localPosition.z);
        } else {
            btnBuyPaint.Hide();
        }
        if (levelInfo.IsTestLevel) {
            btnBuyPaint.Hide();
        }
    }

    public int GetPaintBuyId() {
        CarInfo carInfo = CarInfoModel.GetSelected();
        // Relies on ResetBtnBuy having stored an index; at -1 the array lookup is out of range.
        var paintInfo = carInfo.PaintArray[index];
        return paintInfo.BuyId;
    }

    public void UnlockPaint() {
        if (index >= 0) {
            CarInfo carInfo = CarInfoModel.GetSelected();
            var paintInfo = carInfo.PaintArray[index];
            GameSettings.UnlockPaint(paintInfo);
            GameSettings.SetIndexCarPaint(carInfo, index);
            btnBuyPaint.Hide();
            // Reset, so a second call does nothing until another paint is picked.
            index = -1;
        }
    }
}
