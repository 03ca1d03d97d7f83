/*
 * Builds one ItemSignInWidget per DailyInfoData day and remembers the widget for which
 * ItemSignInWidget.Create returns non-null, so SignedIn can mark it claimed and disable the claim
 * button.
 */
using UnityEngine;

/// <summary>
/// 每日登录奖励：七天的奖品，今天的一项可领取
/// </summary>
public class SignInView : AbstractView
{
	private ItemSignInWidget item2SignIn;

	public UILabel labelTitle;
	public ImageButtonWidget btnClose;
	public LabelButtonWidget btnSignIn;
	public GameObject panItem;

	public UIEventListener.VoidDelegate delClose;
	public UIEventListener.VoidDelegate delSignIn;
	// 关闭后回调（新手引导设置）
	public Constant.VoidVoidDelegate delAfterClose;

	private void Awake()
	{
		labelTitle.text = i18n.GetString(0);
		btnSignIn.SetLabel(3);
	}

	/// <summary>
	/// Binds in Start because the controller assigns these delegates in its Awake, which has run by
	/// then.
	/// </summary>
	private void Start()
	{
		btnClose.SetDelegate(delClose);
		btnSignIn.SetDelegate(delSignIn);
	}

	public void Init(int indexSignIn, bool isNeedSignIn)
	{
		for (int i = 0; i < DailyInfoData.datas.Length; i++)
		{
			ItemSignInWidget item = ItemSignInWidget.Create(panItem, i, delSignIn, indexSignIn, isNeedSignIn);
			if (null != item)
			{
				item2SignIn = item;
			}
		}
		// With no claim due, the button starts disabled.
		if (!isNeedSignIn)
		{
			btnSignIn.Disabled();
		}
	}

	public void SignedIn()
	{
		if (null != item2SignIn)
		{
			item2SignIn.SetStateGetted();
		}
		btnSignIn.Disabled();
	}

	public ItemSignInWidget Item2SignIn
	{
		get { return item2SignIn; }
	}
}
