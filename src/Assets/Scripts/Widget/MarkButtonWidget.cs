/*
 * Image button with an icon, two labels and a badge assigned in the prefab rather than created at
 * runtime. SetMarkValue shows positive values and hides the badge for zero or less.
 */
using UnityEngine;

public class MarkButtonWidget : ImageButtonWidget
{
    public ItemMarkCornerWidget markLabel;

    public UISprite icon;
    
    public UILabel label;

    public UILabel labelSub;
    
    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void SetIcon(string iconName)
    {
        icon.spriteName = iconName;
    }

    public void SetLabel(string txt)
    {
        label.text = txt;
    }

    public void SetLabel(int labelId)
    {
        SetLabel(i18n.GetString(labelId));
    }

    public void SetLabelSub(string txt)
    {
        labelSub.text = txt;
    }

    public void SetLabelSub(int labelId)
    {
        SetLabelSub(i18n.GetString(labelId));
    }

    /// <summary>
    /// This hides the base SetMarkValue(int), which is not virtual. A call through an
    /// ImageButtonWidget reference therefore uses the base's runtime-created badge instead of
    /// markLabel.
    /// </summary>
    public void SetMarkValue(int val)
    {
        if (val > 0)
        {
            markLabel.Show();
            markLabel.SetValue(val);
        }
        else
        {
            markLabel.Hide();
        }
    }
}
