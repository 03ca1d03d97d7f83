/*
 * Shows a labelled value with a continuous bar that runs in one of two modes. In slider mode the
 * bar is set through slider.value. After ResetLength it switches to pixel mode, where the
 * foreground sprite is resized against a fixed width.
 */
using UnityEngine;

public class ProgressContinuousWidget : AbstractWidget
{
    /// <summary>
    /// Stays -1, which means slider mode, until ResetLength sets a positive pixel width.
    /// </summary>
    int width = -1;
    float fullVal;
    public UILabel labelItem;
    public UILabel labelValue;
    public UISlider slider;
    public UISprite silderBack;
    public UISprite sliderFore;

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void Init(string itemStr, float fullVal)
    {
        SetLabelItem(itemStr);
        FullVal = fullVal;
    }

    public void ResetLength(float fullVal, int width)
    {
        this.width = width;
        this.fullVal = fullVal;
        silderBack.width = width;
        // In pixel mode the slider component is disabled, and SetValue writes sliderFore.width
        // directly.
        slider.enabled = false;
    }

    public void SetLabelItem(string str)
    {
        labelItem.text = str;
    }

    public void SetValue(float val)
    {
        SetValue(val, null);
    }

    public void SetValue(float val, string format)
    {
        SetValue(val, 0, format);
    }

    /// <summary>
    /// The label shows val + baseVal, but the bar uses val alone, and fullVal must be non-zero.
    /// Example: val 30, fullVal 120 and width 200 give a 50 px foreground in pixel mode, or slider
    /// value 0.25 in slider mode.
    /// </summary>
    public void SetValue(float val, float baseVal, string format)
    {
        if (format == null)
        {
            labelValue.text = (val + baseVal).ToString();
        }
        else
        {
            labelValue.text = string.Format(format, val + baseVal);
        }
        if (null != slider)
        {
            if (width > 0)
            {
                sliderFore.width = (int)(val / fullVal * width);
            }
            else
            {
                slider.value = val / fullVal;
            }
        }
    }

    /// <summary>
    /// Always goes through slider.value, even in pixel mode. The label shows fullVal * percent, so
    /// 0.5 of 120 shows 60.
    /// </summary>
    public void SetPercent(float percent)
    {
        slider.value = percent;
        labelValue.text = (fullVal * percent).ToString();
    }

    public float FullVal
    {
        get
        {
            return fullVal;
        }
        set
        {
            fullVal = value;
        }
    }
}
