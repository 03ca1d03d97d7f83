/*
 * Drives one upgrade row: item and description labels, an upgrade button, and a segmented progress
 * bar built at runtime from atlas sprites. The calls go in order: Init sets the texts and the
 * button delegate, ResetLayout builds one background segment per level, and UpdateValue paints the
 * reached segments and sets the button to a price or a finished state. ResetLayout destroys the
 * segments it built before, so it can be run again with new sizes.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemUpgradeWidget : AbstractWidget
{
    private int fullLevel;
    private int space;
    private int widthTotal;
    private int widthItem;
    public UIAtlas atlas;
    public string imgBackground;
    public string imgForeground;
    public UILabel labelItem;
    public UILabel labelDesc;
    public UILabel labelValueCurrent;
    public GameObject imgArrow;
    public UILabel labelValueNext;
    public GameObject parentProgress;
    public IconButtonWidget btnUpgrade;
    private List<UISprite> itemList = new List<UISprite>();
    private List<UISprite> itemExtraList = new List<UISprite>();

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    // 最外层的初始化
    public void Init(string item, string desc, UIEventListener.VoidDelegate del)
    {
        labelItem.text = item;
        labelDesc.text = desc;
        btnUpgrade.SetDelegate(del);
    }

    // 流程式进度条初始化
    public void ResetLayout(int fullLevel, int space, int widthTotal)
    {
        ResetLayout(fullLevel, space, widthTotal, null);
    }

    /// <summary>
    /// Segment width is the total width minus the gaps between segments, split evenly using integer
    /// division, so fullLevel must not be zero. For example, fullLevel 5, space 4 and widthTotal
    /// 200 give (200 - 16) / 5 = 36, and segment i starts at x = i * 40.
    /// </summary>
    public void ResetLayout(int fullLevel, int space, int widthTotal, string extraImg)
    {
        this.fullLevel = fullLevel;
        this.space = space;
        this.widthTotal = widthTotal;
        widthItem = (this.widthTotal - space * (fullLevel - 1)) / fullLevel;

        foreach (UISprite item in itemList)
        {
            Destroy(item.gameObject);
        }
        foreach (UISprite item in itemExtraList)
        {
            Destroy(item.gameObject);
        }
        itemList = new List<UISprite>();
        itemExtraList = new List<UISprite>();
        for (var i = 0; i < this.fullLevel; i++)
        {
            UISprite item = NGUITools.AddSprite(parentProgress, atlas, imgBackground);
            item.type = UISprite.Type.Sliced;
            // Segments use a left pivot, so each x position is the segment's left edge.
            item.pivot = UIWidget.Pivot.Left;
            item.transform.localPosition = new Vector3(i * (widthItem + this.space), 0);
            item.depth = 15;
            item.width = widthItem;
            item.height = atlas.GetSprite(imgBackground).height;
            itemList.Add(item);

            // When extraImg is given, a 30 by 30 marker is centred over each segment in
            // half-transparent cyan. UpdateValue makes it fully opaque once that level is reached.
            if (!string.IsNullOrEmpty(extraImg))
            {
                UISprite itemExtra = NGUITools.AddSprite(parentProgress, atlas, extraImg);
                itemExtra.type = UISprite.Type.Simple;
                itemExtra.pivot = UIWidget.Pivot.Center;
                itemExtra.transform.localPosition = item.transform.localPosition + new Vector3(widthItem / 2, 2);
                itemExtra.depth = 16;
                itemExtra.color = new Color(0, 1, 1, 0.5f);
                itemExtra.width = 30;
                itemExtra.height = 30;
                itemExtraList.Add(itemExtra);
            }
        }
    }

    // 状态初始化
    public void UpdateValue(int level, string valCurrent, string valNext, int buyId)
    {
        labelValueCurrent.text = valCurrent;
        // A buyId of 0 or more means another upgrade can be bought, so the next value and the
        // price are shown. A negative buyId removes the arrow and the next-value label and shows
        // text 319 on the button.
        if (buyId >= 0)
        {
            labelValueNext.text = valNext;
            btnUpgrade.ShowCurrencyContent(buyId);
        }
        else
        {
            Destroy(imgArrow);
            Destroy(labelValueNext);
            btnUpgrade.ShowLabelContent(i18n.GetString(319));
            btnUpgrade.Disabled(false);
        }

        // Fills segments 0 through level inclusive, so level is zero-based and must be below the
        // fullLevel passed to ResetLayout; level 2 fills three segments.
        for (var i = 0; i < level + 1; i++)
        {
            itemList[i].spriteName = imgForeground;
            if (itemExtraList != null && itemExtraList.Count > 0)
            {
                itemExtraList[i].alpha = 1;
            }
        }
    }
}
