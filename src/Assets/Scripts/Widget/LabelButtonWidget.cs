/*
 * Image button with a main label and a superscript label. Disabling with colour change greys the
 * label, and enabling restores the colour saved when it was disabled.
 */
using UnityEngine;

public class LabelButtonWidget : ImageButtonWidget
{
    public UILabel label;
    
    public UILabel superscriptLabel;

    private Color labelColor = new Color(1f, 1f, 1f);

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void SetLabel(string txt)
    {
        label.text = txt;
    }

    public void SetLabel(int labelId)
    {
        SetLabel(i18n.GetString(labelId));
    }

    public void SetLabelSize(int size)
    {
        label.fontSize = size;
    }

    public void SetLabelColor(Color c)
    {
        label.color = c;
    }

    public void SetSuperscriptLabel(string txt)
    {
        superscriptLabel.text = txt;
    }

    public void SetSuperscriptLabel(int labelId)
    {
        SetSuperscriptLabel(i18n.GetString(labelId));
    }

    public GameObject GetObjLabel()
    {
        return label.gameObject;
    }

    public override void Disabled()
    {
        Disabled(true);
    }

    public override void Disabled(bool changeColor)
    {
        base.Disabled(changeColor);
        if (changeColor)
        {
            // The current colour is saved just before greying so that Enabled(true) can put it
            // back.
            labelColor = label.color;
            label.color = new Color(0.6f, 0.6f, 0.6f);
        }
    }

    public override void Enabled()
    {
        Enabled(true);
    }

    public override void Enabled(bool changeColor)
    {
        base.Enabled(changeColor);
        if (changeColor)
        {
            // labelColor is white until a Disabled(true) call saves the label's real colour.
            label.color = labelColor;
        }
    }

    public override void AdjustDepth(int minDepth)
    {
        base.AdjustDepth(minDepth);
        // The label is shifted by the same offset as the background, so the two keep their
        // relative layering.
        label.depth += minDepth;
    }
}
