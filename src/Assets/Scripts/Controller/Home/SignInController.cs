/*
 * Daily sign-in popup. Show uses the current time and stored GameSettings to work out whether
 * today's reward is due and which day of the cycle it is. Create then instantiates the prefab
 * under PanelRoot, initialises it and pushes it. Claiming repeats the check against the time
 * captured at open, saves the new time, day and streak, grants the DailyInfoData award and
 * optionally closes. Closing re-enables the common view and then runs delAfterClose.
 */
using System;
using UnityEngine;

/// <summary>
/// 每日登录奖励：新的一天签到领取当天的奖品，连续签到的天数递增（七天一轮）
/// </summary>
public class SignInController : AbstractController
{
	private SignInView signInView;
	private CommonController commonController;

	/// <summary>
	/// Seconds since DateTime.MinValue, captured when the popup was built; this is the value saved
	/// as the sign-in time.
	/// </summary>
	private double timeSignIn;
	private int indexSignIn;
	private int countSignInContinue;
	private bool closeAfterSignIn;
	private bool isNeedSignIn;

	private void Awake()
	{
		// Awake runs during Instantiate, before Init, so these delegates exist by the time the
		// view's Start binds them to the buttons.
		signInView = GetComponent<SignInView>();
		signInView.delClose = Back;
		signInView.delSignIn = SignIn;
	}

	private void Init(CommonController commonController, Constant.VoidVoidDelegate delAfterClose, double timeSignIn, int indexSignIn, int countSignInContinue, bool closeAfterSignIn, bool isNeedSignIn)
	{
		this.commonController = commonController;
		this.timeSignIn = timeSignIn;
		this.indexSignIn = indexSignIn;
		this.countSignInContinue = countSignInContinue;
		this.closeAfterSignIn = closeAfterSignIn;
		this.isNeedSignIn = isNeedSignIn;
		signInView.delAfterClose = delAfterClose;

		if (null != commonController)
		{
			commonController.DisableView();
		}
		signInView.Init(indexSignIn, isNeedSignIn);
	}

	private void SignIn(GameObject button)
	{
		int indexToday;
		int countToday;
		// 同一天只能领取一次
		if (!isNeedSignIn || !CheckSignIn(timeSignIn, out indexToday, out countToday))
		{
			if (closeAfterSignIn)
			{
				Back(button);
			}
			return;
		}
		// Cleared before saving so a second press in this session fails the first check.
		isNeedSignIn = false;

		GameSettings.SignInDataTime = timeSignIn.ToString();
		GameSettings.CountSignIn = indexSignIn;
		GameSettings.CountSigninContinue = countSignInContinue;

		DailyInfo daily = DailyInfoData.datas[indexSignIn];
		string msg = BuyInfoModel.GetItem(daily.AwardType, daily.AwardCount);
		ToastWidget.Toast(msg);
		signInView.SignedIn();

		if (closeAfterSignIn)
		{
			Back(button);
		}
	}

	public override void Back(GameObject button)
	{
		if (null != commonController)
		{
			commonController.EnableView();
		}
		// Destroy is deferred to the end of the frame, so signInView is still usable for the
		// callback below.
		Remove();
		if (null != signInView.delAfterClose)
		{
			signInView.delAfterClose();
		}
	}

	/// <summary>
	/// 今天是否还要签到，以及签到的是第几天、连续签到的天数（与MainController.CheckShowSignIn同一规则）
	/// </summary>
	public static bool CheckSignIn(double timeNow, out int indexSignIn, out int countSignInContinue)
	{
		// Both times are seconds from DateTime.MinValue, so they are rebuilt as DateTimes and
		// compared by whole calendar days.
		DateTime datetimeLocal = new DateTime(DateTime.MinValue.Ticks).AddSeconds(timeNow);
		DateTime datetimeSignIn = new DateTime(DateTime.MinValue.Ticks).AddSeconds(Convert.ToDouble(GameSettings.SignInDataTime));
		int isSpace = (datetimeLocal - DateTime.MinValue).Days - (datetimeSignIn - DateTime.MinValue).Days;

		indexSignIn = GameSettings.CountSignIn;
		countSignInContinue = GameSettings.CountSigninContinue;
		// The same day, or an earlier clock giving a negative difference, means nothing to claim;
		// the stored day and streak are returned unchanged.
		if (isSpace < 1)
		{
			return false;
		}
		else if (isSpace < 2)
		{
			int isSpaceMin = datetimeLocal.Minute - datetimeSignIn.Minute;
			int isSpaceHour = datetimeLocal.Hour - datetimeSignIn.Hour;
			// The next day is refused if it falls within 5 minutes of the last claim's clock time.
			// For example, 08:00 then 08:03 gives |3| < 5 and is refused. 23:58 then 00:01 gives
			// |-57 - 23*60| = 1437 and passes.
			if (Mathf.Abs(isSpaceMin + isSpaceHour * 60) < 5)
			{
				return false;
			}
			indexSignIn = GameSettings.CountSignIn + 1;
			countSignInContinue = GameSettings.CountSigninContinue + 1;
			// The day index wraps to 0 after the last DailyInfoData entry, while the streak keeps
			// counting.
			if (indexSignIn >= DailyInfoData.datas.Length)
			{
				indexSignIn = 0;
			}
			return true;
		}
		// A gap of two or more days restarts at the first day with a streak of 1.
		indexSignIn = 0;
		countSignInContinue = 1;
		return true;
	}

	/// <summary>
	/// 打开签到界面：今天还没签到则可领取
	/// </summary>
	public static SignInController Show(AbstractController parentController, CommonController commonController, Constant.VoidVoidDelegate delAfterClose, bool closeAfterSignIn)
	{
		// Ticks since DateTime.MinValue, expressed in seconds, which is the scale CheckSignIn
		// expects.
		double timeNow = new TimeSpan(DateTime.Now.Ticks).TotalSeconds;
		int indexSignIn;
		int countSignInContinue;
		bool isNeedSignIn = CheckSignIn(timeNow, out indexSignIn, out countSignInContinue);
		return Create(parentController, commonController, delAfterClose, timeNow, indexSignIn, countSignInContinue, closeAfterSignIn, isNeedSignIn);
	}

	public static SignInController Create(AbstractController parentController, CommonController commonController, Constant.VoidVoidDelegate delAfterClose, double timeSignIn, int indexSignIn, int countSignInContinue, bool closeAfterSignIn, bool isNeedSignIn)
	{
		GameObject obj = (GameObject)Instantiate(Resources.Load(Constant.RES_VIEW_SIGN_IN));
		GameObject panelRoot = GameObject.FindGameObjectWithTag(Constant.TAG_PANEL_ROOT);
		// Requires an object tagged PanelRoot.
		obj.transform.parent = panelRoot.transform;
		obj.transform.localPosition = panelRoot.transform.localPosition;
		obj.transform.localScale = panelRoot.transform.localScale;
		obj.transform.localEulerAngles = panelRoot.transform.localEulerAngles;

		SignInController controller = obj.GetComponent<SignInController>();
		controller.Init(commonController, delAfterClose, timeSignIn, indexSignIn, countSignInContinue, closeAfterSignIn, isNeedSignIn);
		parentController.PushView(controller);
		return controller;
	}
}
