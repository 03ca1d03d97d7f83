/*
 * Dialog frame that adapts its layout on Awake and lets callers set the title label's text.
 */
using UnityEngine;

public class DialogBaseWidget : AbstractWidget
{
    public UISprite background;

    public UILabel labelTitle;

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void SetTitle(string title)
    {
        labelTitle.text = title;
    }
}
