/*
 * Shows one paint swatch of the selected car in a row of toggles. Create places it by index and
 * count, and Init colours it from the car's paint at that index and hooks OnChange to the toggle.
 * When the toggle turns on, OnChange previews the paint on the car view, saves it if it is
 * unlocked, applies it on test levels, and passes the paint, its index and this swatch's x
 * position to the buy-button callback.
 */
using UnityEngine;

public class ItemPaintWidget : AbstractWidget
{
    private int index;
    private LevelInfo levelInfo;
    private CarPaintController.DelResetBtnBuy delResetBtnBuy;

    public UIToggle toggle;

    public UISprite maskBack;
    public UISprite maskFore;
    public UILabel labelType;

    public override void Start()
    {
        base.Start();
    }

    public void Selected()
    {
        // Sets the toggle instead of calling OnChange directly; the toggle's onChange list, where
        // Init registered OnChange, handles the rest.
        toggle.value = true;
    }

    public void OnChange()
    {
        if (toggle.value)
        {
            CarInfo car = CarInfoModel.GetSelected();
            PaintInfo paint = car.PaintArray[index];

            GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().UpdateCarPaint(paint);

            // Locked paint is previewed but not saved as the car's chosen paint.
            if (!paint.Locked)
            {
                GameSettings.SetIndexCarPaint(car, index);
            }

            if (levelInfo.IsTestLevel)
            {
                car.UpdatePaintCurrent(index);
            }

            delResetBtnBuy(paint, index, transform.localPosition.x);

            labelType.gameObject.SetActive(true);
            // A negative TypeId means the paint has no type label.
            if (paint.TypeId >= 0)
            {
                labelType.text = i18n.GetString(paint.TypeId);
            }
            else
            {
                labelType.gameObject.SetActive(false);
            }
        }
        else
        {
            labelType.gameObject.SetActive(false);
        }
    }

    public void Init(int index, CarPaintController.DelResetBtnBuy del, LevelInfo levelInfo)
    {
        this.index = index;
        this.levelInfo = levelInfo;
        this.delResetBtnBuy = del;
        // 预制体上 toggle 的分组和 onChange
        toggle.group = 2;  // 魔数
        EventDelegate.Add(toggle.onChange, OnChange);
        PaintInfo info = CarInfoModel.GetSelected().PaintArray[index];
        // The button is disabled and its disabled colour is set to the paint's first colour, so
        // the swatch shows that colour.
        GetComponent<UIButton>().enabled = false;
        GetComponent<UIButton>().disabledColor = info.Color1;

        maskBack.color = info.Color1;
        maskFore.color = info.Color2;
    }

    public static ItemPaintWidget Create(GameObject parent, int index, int count, CarPaintController.DelResetBtnBuy del, LevelInfo levelInfo)
    {
        GameObject tree = Instantiate(Resources.Load("Prefab/Component/ItemPaint")) as GameObject;
        tree.transform.parent = parent.transform;
        tree.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, count, 80), 0, 0);
        tree.transform.localScale = parent.transform.localScale;
        tree.transform.localEulerAngles = parent.transform.localEulerAngles;
        tree.GetComponent<ItemPaintWidget>().Init(index, del, levelInfo);
        return tree.GetComponent<ItemPaintWidget>();
    }
}
