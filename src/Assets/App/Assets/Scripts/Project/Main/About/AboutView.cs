using UnityEngine;

public class AboutView : AbstractView
{
	public TitleBarNormalWidget titleBar;
	
	public LabelButtonWidget btnFeedback;
	public GameObject btnTitle;
	
	public UIEventListener.VoidDelegate delBack;
	public UIEventListener.VoidDelegate delShowHint;
	public UIEventListener.VoidDelegate delFeedback;
	public UIEventListener.VoidDelegate delOpenURL;

	public UILabel labelVer;
	public UILabel labelQQGroup;
	public UILabel labelWeChat;
	public UILabel labelSinaWeibo;
	public UILabel labelTXWeibo;
	public UILabel labelContact;
	public UILabel labelHomepage;
	public UILabel labelCopyright;

	private void Awake()
	{
		//根据i18n初始化内容
		titleBar.SetTitle(i18n.GetString(402));
		labelQQGroup.text = i18n.GetString(403);
		labelWeChat.text = i18n.GetString(404);
		labelSinaWeibo.text = i18n.GetString(405);
		labelTXWeibo.text = i18n.GetString(406);
		labelContact.text = i18n.GetString(407);
		labelHomepage.text = i18n.GetString(408);
		if ("1030".Equals(PlatformUtil.Instance.Pay_GetWMChannelID()))
		{
			labelCopyright.text = string.Format(i18n.GetString(408), "velvonix（talvelio）");
		}
		else
		{
			labelCopyright.text = string.Format(i18n.GetString(408), "任何该游戏发行渠道");
		}
	}
	
	private void Start()
	{
		titleBar.SetDelBack(delBack);

		UIEventListener.Get(btnTitle).onClick = delShowHint;
		btnFeedback.SetDelegate(delFeedback);
		UIEventListener.Get(labelHomepage.gameObject).onClick = delOpenURL;
	}
	
	/**
	 * 设置底部提示
	 */
	public void SetHint(string hint){
		// White marks the hint as already shown: the first call sets the text and turns it white,
		// so later calls change nothing.
		if (labelCopyright.color != new Color(1,1,1))
		{
			labelCopyright.text = hint;
			labelCopyright.color = new Color(1,1,1);
		}
	}
}
