/*
 * Row offering an item with a name, a description and a click delegate. The int overload shows a
 * numeric price beside the price sprite. The string overload destroys the sprite's GameObject and
 * moves the price label to x = 0 to hold free text.
 */
using UnityEngine;

public class ItemAfterLoseWidget : AbstractWidget
{
    public UILabel labelItem;

    public UILabel labelContent;

    public UISprite imgPrice;

    public UILabel labelPrice;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void Init(UIEventListener.VoidDelegate del, string item, string content, int price)
    {
        SetDelegate(del);
        labelItem.text = item;
        labelContent.text = content;
        labelPrice.text = price.ToString();
    }

    public void Init(UIEventListener.VoidDelegate del, string item, string content, string info)
    {
        SetDelegate(del);
        labelItem.text = item;
        labelContent.text = content;
        Destroy(imgPrice.gameObject);
        labelPrice.transform.localPosition = new Vector3(0f, labelPrice.transform.localPosition.y, 0f);
        labelPrice.text = info;
    }
}
