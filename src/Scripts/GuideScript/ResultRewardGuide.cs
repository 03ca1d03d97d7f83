/*
 * Guides the player through the win result screen in six steps. The steps are four tap-through
 * messages, opening every normal treasure chest, two more messages, opening the special chest, one
 * more message, and then the main button. The message steps print a string and attach a mask
 * handler after the returned delay. The chest steps are driven by the ResultAfterWinView found in
 * Awake, through its delNormalTreasureAllOpened callback and per-chest click handlers. Chest
 * guides are hidden with depth 0 when tapped and hidden again with mask.depth before moving on.
 * The final tap marks guide one finished.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResultRewardGuide : AbstractGuide
{
	/// <summary>
	/// Four ids played in Step01 and indexed by stepOf01. PrintChat's second argument is true for
	/// indices 0 to 2 and false for the last, index 3.
	/// </summary>
	private static int[] CHAT_MSG_ARRAY_STEP01 = 
	{
		599,
		600,
		601,
		602,
	};
	
	/// <summary>
	/// Two ids played in Step03 and indexed by stepOf03, in the same tap-to-continue loop as
	/// Step01.
	/// </summary>
	private static int[] CHAT_MSG_ARRAY_STEP03 = 
	{
		603,
		604,
	};
	
	private ResultAfterWinView view;
	
	private int stepOf01 = 0;
	private int stepOf03 = 0;
	
	/// <summary>
	/// Runs during AddComponent in Create, before Init. view stays null if nothing is tagged
	/// UIRoot.
	/// </summary>
	private void Awake()
	{
		GameObject objUIRoot = GameObject.FindGameObjectWithTag("UIRoot");
		if (null != objUIRoot)
		{
			view = objUIRoot.GetComponent<ResultAfterWinView>();
		}
	}
	
	public void Init()
	{
		InheritComponent(
			GetComponent<AbstractGuide>(), 
			new UIEventListener.VoidDelegate(SkipOne), 
			StepEnum.reward.ToString());
		
		step = 0;
		guideList = new BetterList<Constant.VoidVoidDelegate>();
		guideList.Add(new Constant.VoidVoidDelegate(Step01));
		guideList.Add(new Constant.VoidVoidDelegate(Step02));
		guideList.Add(new Constant.VoidVoidDelegate(Step03));
		guideList.Add(new Constant.VoidVoidDelegate(Step04));
		guideList.Add(new Constant.VoidVoidDelegate(Step05));
		guideList.Add(new Constant.VoidVoidDelegate(Step06));
		
		guideList[step]();
	}
	
	public static void Create(GameObject parent, int depth)
	{
		GameObject obj = CreateGuide(parent, depth);
		obj.AddComponent<ResultRewardGuide>();
		obj.GetComponent<ResultRewardGuide>().Init();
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
		
		float delay = assistantWidget.PrintChat(i18n.GetString(CHAT_MSG_ARRAY_STEP01[stepOf01]), stepOf01 < CHAT_MSG_ARRAY_STEP01.Length - 1);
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
		
		// Step02 prints no message; the assistant is created here only if it is missing so that
		// its chat can be hidden while the chests are highlighted.
		assistantWidget.HideChat();
		
		if (null != view)
		{
			// Progress comes from the view, not from taps. Each tap only hides that chest's guide.
			// When the view reports all normal chests opened, Step02Event01 waits 2 seconds, hides
			// every chest's guide and calls NextStep. If view is null, neither the callback nor
			// the handlers are set.
			view.delNormalTreasureAllOpened = new Constant.VoidVoidDelegate(Step02Event01);
			
			foreach (ItemResultAwardTreasureWidget item in view.TreasureNormalList)
			{
				item.ShowGuide(
					new List<string>{"ImgTreasure", "ImgGet", "LabelItemGet"},
					mask.depth, 
					(int)GuideConstant.DirectionEnum.NONE, 
					644,
					new UIEventListener.VoidDelegate(Step02Event02));
			}
		}
	}
	
	private void Step02Event01()
	{
		Invoke("Step02Event01Invoke", 2.0f);
	}
	
	protected void Step02Event01Invoke()
	{
		foreach (ItemResultAwardTreasureWidget item in view.TreasureNormalList)
		{
			item.HideGuide(
				new List<string>{"ImgTreasure", "ImgGet", "LabelItemGet"},
				mask.depth);
		}
		
		NextStep();
	}
	
	private void Step02Event02(GameObject button)
	{
		// The tapped object is the guide overlay. Its ItemGuideWidget.Obj2Guide leads back to the
		// chest widget, whose guide is hidden and whose click handler is detached.
		ItemResultAwardTreasureWidget widget = button.GetComponent<ItemGuideWidget>().Obj2Guide.GetComponent<ItemResultAwardTreasureWidget>();
		widget.HideGuide(
			new List<string>{"ImgTreasure", "ImgGet", "LabelItemGet"},
			0);
		widget.DelClick(button);
	}
	
	private void Step03()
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
		
		float delay = assistantWidget.PrintChat(i18n.GetString(CHAT_MSG_ARRAY_STEP03[stepOf03]), true);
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
		++stepOf03;
		
		SetMaskDelegate(null);
		SetLabelTip(null);
		
		if (stepOf03 >= CHAT_MSG_ARRAY_STEP03.Length)
		{
			NextStep();
		}
		else
		{
			Step03();
		}
	}
	
	private void Step04()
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
		
		float delay = assistantWidget.PrintChat(i18n.GetString(605), false);
		Invoke("Step04Invoke", delay);
		SpeedUpChatMsg("Step04Invoke");
	}
	
	protected void Step04Invoke()
	{
		if (null != view)
		{
			// Uses the same child names and tip id 644 as the normal chests in Step02.
			view.TreasureSpecial.ShowGuide(
				new List<string>{"ImgTreasure", "ImgGet", "LabelItemGet"},
				mask.depth, 
				(int)GuideConstant.DirectionEnum.NONE, 
				644,
				new UIEventListener.VoidDelegate(Step04Event));
		}
	}
	
	private void Step04Event(GameObject button)
	{
		view.TreasureSpecial.HideGuide(
			new List<string>{"ImgTreasure", "ImgGet", "LabelItemGet"},
			0);
		view.TreasureSpecial.DelClick(button);
		// NextStep is delayed by 2 seconds after the special chest is tapped.
		Invoke("Step04EventInvoke", 2.0f);
	}
	
	protected void Step04EventInvoke()
	{
		NextStep();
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
		
		float delay = assistantWidget.PrintChat(i18n.GetString(606), true);
		Invoke("Step05Invoke", delay);
		SpeedUpChatMsg("Step05Invoke");
	}
	
	protected void Step05Invoke()
	{
		SetMaskDelegate(new UIEventListener.VoidDelegate(Step05Event));
		SetLabelTip(i18n.GetString(634));
	}
	
	private void Step05Event(GameObject button)
	{
		SetMaskDelegate(null);
		SetLabelTip(null);
		
		// Hides the special chest's guide again, now at mask.depth, before moving on.
		view.TreasureSpecial.HideGuide(
			new List<string>{"ImgTreasure", "ImgGet", "LabelItemGet"},
			mask.depth);
		
		NextStep();
	}
	
	private void Step06()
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
		
		float delay = assistantWidget.PrintChat(i18n.GetString(607), false);
		Invoke("Step06Invoke", delay);
		SpeedUpChatMsg("Step06Invoke");
	}
	
	protected void Step06Invoke()
	{
		// Needs view to be set; unlike Step04Invoke, this makes no null check.
		view.btnMain.ShowGuide(
			null, 
			mask.depth, 
			(int)GuideConstant.DirectionEnum.BOTTOM, 
			645,
			new UIEventListener.VoidDelegate(Step06Event));
	}
	
	private void Step06Event(GameObject button)
	{
		view.btnMain.DelClick(button);
		// In the last step the click handler is detached and guide one is marked finished; nothing
		// calls NextStep or Remove here.
		GuideConstant.FinishGuideOne();
	}
}
