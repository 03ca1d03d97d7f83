/*
 * Shows a small numeric badge whose background goes gray for zero or less and stretches with the
 * width of the number. Create instantiates it and raises its depths by minDepth through init.
 */
using UnityEngine;

public class ItemMarkCornerWidget : AbstractWidget
{
    private const string IMG_BG_GRAY = "bg_amount_gray";
    private const string IMG_BG = "bg_amount";

    public UISprite background;
    public UILabel label;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {

    }

    public ItemMarkCornerWidget init(int minDepth)
    {
        // Adds to the prefab's depths, so calling init a second time adds the offset again.
        background.depth += minDepth;
        label.depth += minDepth;
        return this;
    }

    public void SetValue(int val)
    {
        if (val <= 0)
        {
            background.spriteName = IMG_BG_GRAY;
        }
        else
        {
            background.spriteName = IMG_BG;
        }
        // The background width changes by as much as the label's width changes: if "9" measures 10
        // and "12" measures 20, the background grows by 10.
        int labelWidth = label.width;
        label.text = val.ToString();
        int curLabelWidth = label.width;
        background.width += (curLabelWidth - labelWidth);
    }

    public static ItemMarkCornerWidget Create(GameObject parent, Vector3 pos, int minDepth)
    {
        GameObject tree = Instantiate(Resources.Load("Prefab/Component/ItemMarkCorner")) as GameObject;
        tree.transform.parent = parent.transform;
        tree.transform.localPosition = pos;
        tree.transform.localScale = new Vector3(1, 1, 1);
        tree.transform.localEulerAngles = new Vector3(0, 0, 0);
        return tree.GetComponent<ItemMarkCornerWidget>().init(minDepth);
    }
}
