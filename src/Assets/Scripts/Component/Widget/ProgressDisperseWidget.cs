/*
 * Segmented progress bar that also shows a text for the current level. ResetLayout builds the
 * background segments and stores showArray, which holds one i18n string id per level. SetValue
 * then fills the segments up to a level and shows that level's string. ResetLayout destroys the
 * segments from any earlier layout before building new ones.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProgressDisperseWidget : AbstractWidget
{
    private int[] showArray;
    private int fullLevel;
    private int space;
    private int widthTotal;
    private int widthItem;
    public UIAtlas atlas;
    public string imgBackground;
    public string imgForeground;
    public UILabel labelItem;
    public UILabel labelValue;
    public GameObject parentProgress;
    private List<UISprite> itemList = new List<UISprite>();

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    // 最外层的初始化
    public void Init(string itemStr)
    {
        SetLabelItem(itemStr);
    }
    public void SetLabelItem(string str)
    {
        labelItem.text = str;
    }

    // 流程式进度条初始化
    public void ResetLayout(int fullLevel, int space, int widthTotal, int[] showArray, int? fixFullLevel)
    {
        // fixFullLevel, when given, only changes the width calculation; the number of segments
        // built is still fullLevel. For example, fullLevel 3, fixFullLevel 5, widthTotal 200 and
        // space 4 give width 36 and three segments at x 0, 40 and 80, sized as if there were five.
        int _fullLevel = fixFullLevel != null ? (int)fixFullLevel : fullLevel;
        this.fullLevel = fullLevel;
        this.space = space;
        this.widthTotal = widthTotal;
        widthItem = (this.widthTotal - space * (_fullLevel - 1)) / _fullLevel;
        this.showArray = showArray;

        foreach (UISprite item in itemList)
        {
            Destroy(item.gameObject);
        }
        itemList = new List<UISprite>();
        for (var i = 0; i < this.fullLevel; i++)
        {
            UISprite item = NGUITools.AddSprite(parentProgress, atlas, imgBackground);
            item.type = UISprite.Type.Sliced;
            item.pivot = UIWidget.Pivot.Left;
            item.transform.localPosition = new Vector3(i * (widthItem + this.space), 0);
            item.depth = 15;
            item.width = widthItem;
            item.height = atlas.GetSprite(imgBackground).height;
            itemList.Add(item);
        }
    }

    // 状态初始化
    public void SetValue(int val)
    {
        // val is zero-based: segments 0 through val are filled, and val must be below fullLevel
        // and within showArray.
        for (var i = 0; i < val + 1; i++)
        {
            itemList[i].spriteName = imgForeground;
        }
        labelValue.text = i18n.GetString(showArray[val]);
    }
}
