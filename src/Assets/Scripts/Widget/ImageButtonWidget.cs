/*
 * Base button with a background sprite. It adapts its layout on Awake, recolours the background,
 * and switches UIButton and UIButtonScale on enable and disable. It also creates a corner badge on
 * demand that shows positive counts and hides otherwise. Subclasses extend Disabled, Enabled and
 * AdjustDepth to cover their extra widgets.
 */
using UnityEngine;

public class ImageButtonWidget : AbstractWidget
{
    public UISprite imgBG;
    
    private ItemMarkCornerWidget markLabelDynamic;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void SetBGColor(Color c)
    {
        imgBG.color = c;
        GetComponent<UIButton>().defaultColor = c;
        GetComponent<UIButton>().disabledColor = c;
        // UIButton is switched off after taking the colour, so it no longer changes the tint.
        GetComponent<UIButton>().enabled = false;
    }

    public void SetBGImg(string img)
    {
        imgBG.spriteName = img;
    }

    public void SetMarkValue(int val)
    {
        SetMarkValue(val, null, null);
    }

    /// <summary>
    /// 设置右上角的值
    /// </summary>
    public void SetMarkValue(int val, Vector3? pos, int? minDepth)
    {
        // The badge is created on the first call only, so pos and minDepth take effect just then.
        // The default places it near the top-left corner: width 100 and height 60 give (-50, 25).
        if (null == markLabelDynamic)
        {
            if (null == pos)
            {
                pos = new Vector3(-imgBG.width / 2, imgBG.height / 2 - 5);
            }
            if (null == minDepth)
            {
                minDepth = 0;
            }
            markLabelDynamic = ItemMarkCornerWidget.Create(gameObject, (Vector3) pos, (int) minDepth);
        }
	    // Zero or a negative value hides the badge but keeps it for later calls.
	    if (val > 0)
	    {
            markLabelDynamic.Show();
            markLabelDynamic.SetValue(val);
	    }
	    else
	    {
            markLabelDynamic.Hide();
	    }
    }

    /// <summary>
    /// 移除标识
    /// </summary>
    public void RemoveMark()
    {
        // After removal the field is null, so the next SetMarkValue creates a new badge.
        if (null != markLabelDynamic)
        {
            markLabelDynamic.Remove();
            markLabelDynamic = null;
        }
    }

    public GameObject GetObjBG()
    {
        return imgBG.gameObject;
    }

    public override void Disabled()
    {
        Disabled(true);
    }

    public virtual void Disabled(bool changeColor)
    {
        base.Disabled();
        // A true changeColor greys the background (128/255). A false one sets the background and
        // both UIButton colours to white.
        if (changeColor)
        {
            imgBG.color = new Color(0.5019608f, 0.5019608f, 0.5019608f);
        }
        else
        {
            imgBG.color = new Color(1f, 1f, 1f);
            GetComponent<UIButton>().defaultColor = new Color(1f, 1f, 1f);
            GetComponent<UIButton>().disabledColor = new Color(1f, 1f, 1f);
        }
        // Both components are turned off so that the button gives no press feedback; Enabled turns
        // them back on.
        GetComponent<UIButton>().enabled = false;
        GetComponent<UIButtonScale>().enabled = false;
    }

    public override void Enabled()
    {
        Enabled(true);
    }

    public virtual void Enabled(bool changeColor)
    {
        base.Enabled();
        if (changeColor)
        {
            imgBG.color = new Color(1f, 1f, 1f);
        }
        GetComponent<UIButton>().enabled = true;
        GetComponent<UIButtonScale>().enabled = true;
    }

    public virtual void AdjustDepth(int minDepth)
    {
        // Adds minDepth as an offset to the current depth, so calling this twice shifts the depth
        // twice.
        imgBG.depth += minDepth;
    }

    public virtual int GetDepth()
    {
        return imgBG.depth;
    }
}
