using System;
using fastJSON;
using UnityEngine;

public class ItemAboutWidget : AbstractWidget
{
    /// <summary>
    /// time01 holds the previous logo tap's time in milliseconds and time02 the current one. Both
    /// start at 0, so the first tap always counts as slow.
    /// </summary>
    private double time01 = 0;
    private double time02 = 0;
    private int clickCount = 0;

    public GameObject imgLogo;
	public GameObject panMain;
	public UILabel labelGameName;
	public UILabel labelGameVersion;
    public UILabel labelGameType;
    public UILabel labelGameDev;
	public UILabel labelCopyrightTitle;
	public UILabel labelCopyrightContent;
	public GameObject panInfoSub;
	public UILabel labelTel;
	public GameObject labelTelCopyed;
	public UILabel labelQQ;
	public GameObject labelQQCopyed;
	public UILabel labelHomepage;
	public UILabel labelQQGroup;
	public GameObject labelQQGroupCopyed;
	public LabelButtonWidget btnFeedback;
	public LabelButtonWidget btnClearData;
	public LabelButtonWidget btnUnlockAll;
	
	public UITexture texLogo;
	
    void Awake()
    {
        // On the UC channel the contact sub-panel is hidden and the main panel moves to the local
        // origin to fill the space.
        if (PlatformUtil.IsUCChannel())
        {
            panInfoSub.SetActive(false);
			panMain.transform.localPosition = Vector3.zero;
        }

		labelGameName.text = i18n.GetString(403);
		labelGameVersion.text = String.Format(i18n.GetString(404), PlatformUtil.GetVersionName());
        labelGameType.text = i18n.GetString(405);
        labelGameDev.text = i18n.GetString(406);
		labelCopyrightTitle.text = i18n.GetString(407);
		// Demo builds show string 564 alone. Other builds format string 408 with a distributor
		// name chosen by the pay channel id.
		if (!Constant.isDemo)
		{
			if ("1030".Equals(PlatformUtil.Instance.Pay_GetWMChannelID()))
			{
				labelCopyrightContent.text = String.Format(i18n.GetString(408), "炫彩互动（中国电信）");
			}
			else
			{
				labelCopyrightContent.text = String.Format(i18n.GetString(408), "任何该游戏发行渠道");
			}
		}
		else
		{
			labelCopyrightContent.text = i18n.GetString(564);
		}
		labelTel.text = i18n.GetString(409) + Constant.VAL_TEL_NUM;
		// Each contact line is the prefix, the value, an inline colour tag and then localized
		// strings 570, 417 and 571. labelQQGroup is built the same way.
		labelQQ.text = i18n.GetString(411) + Constant.VAL_QQ + " [999999]" + i18n.GetString(570) + i18n.GetString(417) + i18n.GetString(571);
		labelQQGroup.text = i18n.GetString(415) + Constant.VAL_QQ_GROUP + " [999999]" + i18n.GetString(570) + i18n.GetString(417) + i18n.GetString(571);
    }

	public override void Start()
	{
		UMengConstant.CheckFirstAboutView();

		// Only the QQ and QQ-group labels get copy handlers. The homepage label is routed to
		// PostLog.
		UIEventListener.Get(imgLogo).onClick = ShowHint;
		UIEventListener.Get(labelQQ.gameObject).onClick = CopyTextQQ;
        UIEventListener.Get(labelHomepage.gameObject).onClick = PostLog;
        UIEventListener.Get(labelQQGroup.gameObject).onClick = CopyTextQQGroup;
		
		btnFeedback.SetDelegate(Feedback);
		btnClearData.SetDelegate(ClearData);
		btnUnlockAll.SetDelegate(UnlockAll);
	}
	
	private void CopyTextTel(GameObject button)
    {
        PlatformUtil.CopyText(Constant.VAL_TEL_NUM);
		labelTelCopyed.SetActive(true);
		labelTelCopyed.GetComponent<UILabel>().alpha = 1f;
		labelTelCopyed.GetComponent<UILabel>().text = i18n.GetString(418);
		TweenAlpha fadeout = labelTelCopyed.GetComponent<TweenAlpha>();
		if (null != fadeout)
		{
			Destroy(fadeout);
		}
		CancelInvoke("CopyTextTelInvoke");
		Invoke("CopyTextTelInvoke", 1f);
	}
	
	protected void CopyTextTelInvoke()
	{
		TweenAlpha fadeout = labelTelCopyed.AddComponent<TweenAlpha>();
		fadeout.from = 1f;
		fadeout.to = 0f;
	}
	
	/// <summary>
	/// Removing a TweenAlpha still running from an earlier tap keeps the label from fading out at
	/// once. CancelInvoke followed by Invoke restarts the one-second wait, so the label stays at
	/// full alpha until one second after the latest tap.
	/// </summary>
	private void CopyTextQQ(GameObject button)
	{
		PlatformUtil.CopyText(Constant.VAL_QQ);
		labelQQCopyed.SetActive(true);
		labelQQCopyed.GetComponent<UILabel>().alpha = 1f;
		labelQQCopyed.GetComponent<UILabel>().text = i18n.GetString(418);
		TweenAlpha fadeout = labelQQCopyed.GetComponent<TweenAlpha>();
		if (null != fadeout)
		{
			Destroy(fadeout);
		}
		CancelInvoke("CopyTextQQInvoke");
		Invoke("CopyTextQQInvoke", 1f);
	}
	
	protected void CopyTextQQInvoke()
	{
		// A new TweenAlpha from 1 to 0 is added each time, because the copy handler destroys any
		// previous one.
		TweenAlpha fadeout = labelQQCopyed.AddComponent<TweenAlpha>();
		fadeout.from = 1f;
		fadeout.to = 0f;
	}

	private void CopyTextQQGroup(GameObject button)
	{
		PlatformUtil.CopyText(Constant.VAL_QQ_GROUP);
		labelQQGroupCopyed.SetActive(true);
		labelQQGroupCopyed.GetComponent<UILabel>().alpha = 1f;
		labelQQGroupCopyed.GetComponent<UILabel>().text = i18n.GetString(418);
		TweenAlpha fadeout = labelQQGroupCopyed.GetComponent<TweenAlpha>();
		if (null != fadeout)
		{
			Destroy(fadeout);
		}
		CancelInvoke("CopyTextQQGroupInvoke");
		Invoke("CopyTextQQGroupInvoke", 1f);
	}
	
	protected void CopyTextQQGroupInvoke()
	{
		TweenAlpha fadeout = labelQQGroupCopyed.AddComponent<TweenAlpha>();
		fadeout.from = 1f;
		fadeout.to = 0f;
	}
	
    private void OpenURL(GameObject button)
    {
        Application.OpenURL("http://" + Constant.VAL_HOMEPAGE);
    }

    /// <summary>
    /// Taps less than 500 ms apart raise clickCount, and a slower tap resets it to 0. The first tap
    /// of a run sets it to 0, so reaching 10 takes eleven quick taps in a row. After the reveal the
    /// title is white, so later taps skip the branch.
    /// </summary>
    private void ShowHint(GameObject button)
    {
        DateTime dt = DateTime.Now;
        // Ticks are converted to milliseconds. Only the difference between two taps is used.
        time02 = new TimeSpan(dt.Ticks).TotalMilliseconds;
        if (time02 - time01 < 500)
        {
            clickCount++;
        }
        else
        {
            clickCount = 0;
        }
        if (clickCount >= 10 && labelCopyrightTitle.color != new Color(1f, 1f, 1f))
        {
			labelCopyrightTitle.text = PlatformUtil.GetChannelId();
            labelCopyrightTitle.color = new Color(1f, 1f, 1f);
			
			if (Constant.showColorEgg)
			{
				btnClearData.Show();
				btnUnlockAll.Show();
			}
        }
        time01 = time02;
    }
	
	private void ClearData(GameObject button)
	{
		// DeleteAll removes every PlayerPrefs key the app has stored, not only keys used by this
		// widget.
		PlayerPrefs.DeleteAll();
	}
	
	private void UnlockAll(GameObject button)
	{
		LevelInfoModel.UnlockAll();
		CarInfoModel.UnlockAll();
		PaintInfoModel.UnlockAll();
	}
	
	private void Feedback(GameObject button)
	{
		// The parent must carry an OptionView; without one the tap does nothing.
		OptionView optionView = transform.parent.GetComponent<OptionView>();
		if (null != optionView)
		{
			optionView.SetSelected(4);
		}
	}

    public void Init(GameObject parent)
    {
        AdaptView();
    }

    /// <summary>
    /// Awake runs inside Instantiate, before the widget is parented. Init (AdaptView) runs here,
    /// and Start runs only later, so the tap handlers are wired after Create returns. Scale and
    /// rotation are copied from the parent.
    /// </summary>
    public static ItemAboutWidget Create(GameObject parent)
    {
        GameObject widget = (GameObject) Instantiate(Resources.Load("Prefab/Component/ItemAbout"));
        widget.transform.parent = parent.transform;
        widget.transform.localPosition = new Vector3(0, 0, 0);
        widget.transform.localScale = parent.transform.localScale;
        widget.transform.localEulerAngles = parent.transform.localEulerAngles;
        ItemAboutWidget itemAboutWidget = widget.GetComponent<ItemAboutWidget>();
        itemAboutWidget.Init(parent);
        return itemAboutWidget;
    }
    public void PostLog(GameObject button)
    {
        PlatformUtil.Instance.Pay_PostLog();
    }
}
