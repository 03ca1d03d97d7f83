/*
 * Guides the player through the main screen in five steps: two assistant messages dismissed by
 * tapping the mask, the login-award button, a message about the sign-in view, the sign-in button,
 * and then the offline button. Each step prints its message first. It then schedules the method
 * that attaches the tap handler with Invoke, using the delay PrintChat returns, and passes the
 * same method name to SpeedUpChatMsg. The steps share the assistantWidget, which is created on
 * demand, and the primaryView and signInView references. Tapping the offline button re-enables the
 * primary view and removes the guide.
 */
using UnityEngine;

public class MainGuide : AbstractGuide
{
	/// <summary>
	/// Chat string ids shown one after another in Step01 and indexed by stepOf01. With two entries,
	/// the first tap on the mask shows the second message, and the second tap moves on to Step02.
	/// </summary>
	private static int[] CHAT_MSG_ARRAY_STEP01 = 
	{
		608,
		609,
	};
	
	private PrimaryView primaryView;
	private SignInView signInView;
	
	/// <summary>
	/// Only Step01Event increments this position, and nothing resets it. Step01 therefore runs once
	/// per entry in CHAT_MSG_ARRAY_STEP01.
	/// </summary>
	private int stepOf01 = 0;
	
	private void Awake()
	{
	}
	
	public void Init(PrimaryView primaryView)
	{
		this.primaryView = primaryView;
		
		// Registers this guide with the base class, with SkipTwo as the skip handler and the main
		// step key. The order of the delegates added below is the order of the steps.
		InheritComponent(
			GetComponent<AbstractGuide>(), 
			new UIEventListener.VoidDelegate(SkipTwo), 
			StepEnum.main.ToString());
		
		step = 0;
		guideList = new BetterList<Constant.VoidVoidDelegate>();
		guideList.Add(new Constant.VoidVoidDelegate(Step01));
		guideList.Add(new Constant.VoidVoidDelegate(Step02));
		guideList.Add(new Constant.VoidVoidDelegate(Step03));
		guideList.Add(new Constant.VoidVoidDelegate(Step04));
		guideList.Add(new Constant.VoidVoidDelegate(Step05));
		// Starts the first step at once. Every later step begins from a NextStep call in one of
		// the event handlers.
		guideList[step]();
	}
	
	public static void Create(GameObject parent, int depth, PrimaryView primaryView)
	{
		GameObject obj = CreateGuide(parent, depth);
		obj.AddComponent<MainGuide>();
		obj.GetComponent<MainGuide>().Init(primaryView);
	}
	
	private void Step01()
	{
		if (null == assistantWidget)
		{
			assistantWidget = ItemAssistantWidget.Create(
				gameObject,
				mask.depth,
				ItemAssistantWidget.POS_LEFT_BOTTOM,
				string.Empty,
				true,
				null);
		}
		
		float delay = assistantWidget.PrintChat(i18n.GetString(CHAT_MSG_ARRAY_STEP01[stepOf01]), true);
		// Invoke looks the method up by name at run time, and SpeedUpChatMsg receives the same
		// string. Renaming Step01Invoke means changing both strings as well as the method.
		Invoke("Step01Invoke", delay);
		SpeedUpChatMsg("Step01Invoke");
	}
	
	protected void Step01Invoke()
	{
		SetMaskDelegate(new UIEventListener.VoidDelegate(Step01Event));
		SetLabelTip(i18n.GetString(634));
	}
	
	private void Step01Event(GameObject button)
	{
		++stepOf01;
		
		SetMaskDelegate(null);
		SetLabelTip(null);
		
		if (stepOf01 >= CHAT_MSG_ARRAY_STEP01.Length)
		{
			NextStep();
		}
		else
		{
			Step01();
		}
	}
	
	private void Step02()
	{
		if (null == assistantWidget)
		{
			assistantWidget = ItemAssistantWidget.Create(
				gameObject,
				mask.depth,
				ItemAssistantWidget.POS_LEFT_BOTTOM,
				string.Empty,
				true,
				null);
		}
		
		float delay = assistantWidget.PrintChat(i18n.GetString(610), false);
		Invoke("Step02Invoke", delay);
		SpeedUpChatMsg("Step02Invoke");
	}
	
	protected void Step02Invoke()
	{
		primaryView.btnLoginAward.ShowGuide(
			null, 
			mask.depth, 
			(int)GuideConstant.DirectionEnum.TOP, 
			646,
			new UIEventListener.VoidDelegate(Step02Event));
	}
	
	private void Step02Event(GameObject button)
	{
		primaryView.btnLoginAward.HideGuide(null, mask.depth);
		primaryView.btnLoginAward.DelClick(button);
		
		NextStep();
	}
	
	private void Step03()
	{
		// The sign-in view is looked up by tag only here, after the login-award tap. If no object
		// carries the tag, signInView stays null, and Step04 dereferences it without a check.
		GameObject objSignIn = GameObject.FindGameObjectWithTag("ViewSignIn");
		if (null != objSignIn)
		{
			signInView = objSignIn.GetComponent<SignInView>();
		}
		
		if (null == assistantWidget)
		{
			assistantWidget = ItemAssistantWidget.Create(
				gameObject,
				mask.depth,
				ItemAssistantWidget.POS_LEFT_BOTTOM,
				string.Empty,
				true,
				null);
		}
		
		float delay = assistantWidget.PrintChat(i18n.GetString(611), false);
		Invoke("Step03Invoke", delay);
		SpeedUpChatMsg("Step03Invoke");
	}
	
	protected void Step03Invoke()
	{
		SetMaskDelegate(new UIEventListener.VoidDelegate(Step03Event));
		SetLabelTip(i18n.GetString(634));
	}
	
	private void Step03Event(GameObject button)
	{
		SetMaskDelegate(null);
		SetLabelTip(null);
		
		NextStep();
	}
	
	private void Step04()
	{
		// Removes the assistant and clears the field so that Step05 builds a new one.
		if (null != assistantWidget)
		{
			assistantWidget.Remove();
			assistantWidget = null;
		}
		
		// Moving on depends on the sign-in view's close callback, not on the button tap.
		// Step04Event02 only clears the highlights; Step05 starts when the view invokes
		// delAfterClose.
		signInView.delAfterClose = new Constant.VoidVoidDelegate(Step04Event01);
		
		signInView.btnSignIn.ShowGuide(
			null, 
			mask.depth, 
			(int)GuideConstant.DirectionEnum.LEFT, 
			647,
			new UIEventListener.VoidDelegate(Step04Event02));
		
		// The extra item is highlighted with no tip and no handler, and only when the view has
		// one. The same Unity null test guards its hide in Step04Event02.
		if (signInView.Item2SignIn)
		{
			signInView.Item2SignIn.ShowGuide(null, mask.depth, 0, null, null);
		}
	}
	
	private void Step04Event01()
	{
		NextStep();
	}
	
	private void Step04Event02(GameObject button)
	{
		if (signInView.Item2SignIn)
		{
			signInView.Item2SignIn.HideGuide(null, mask.depth);
		}
		
		signInView.btnSignIn.HideGuide(null, mask.depth);
		signInView.btnSignIn.DelClick(button);
	}
	
	private void Step05()
	{
		if (null == assistantWidget)
		{
			assistantWidget = ItemAssistantWidget.Create(
				gameObject,
				mask.depth,
				ItemAssistantWidget.POS_LEFT_BOTTOM,
				string.Empty,
				true,
				null);
		}
		
		float delay = assistantWidget.PrintChat(i18n.GetString(612), false);
		Invoke("Step05Invoke", delay);
		SpeedUpChatMsg("Step05Invoke");
	}
	
	protected void Step05Invoke()
	{
		primaryView.btnOffline.ShowGuide(
			null, 
			mask.depth, 
			(int)GuideConstant.DirectionEnum.BOTTOM, 
			648,
			new UIEventListener.VoidDelegate(Step05Event));
	}
	
	private void Step05Event(GameObject button)
	{
		// In the last step the primary view is re-enabled, and the guide removes itself instead of
		// calling NextStep.
		primaryView.EnableView();
		
		primaryView.btnOffline.HideGuide(null, mask.depth);
		primaryView.btnOffline.DelClick(button);
		
		Remove();
	}
}
