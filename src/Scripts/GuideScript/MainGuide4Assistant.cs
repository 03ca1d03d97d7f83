/*
 * Guides the player through the assistant feature in six steps. It taps the assistant button,
 * reads two messages, presses the upgrade button in the assistant upgrade view, and goes back
 * through the title bar. It then ends on the license-exam button. Every step prints a message and
 * attaches its handler after the delay PrintChat returns. The middle steps share one assistant
 * anchored at POS_MIDDLE_BOTTOM, and the last step recreates it at POS_LEFT_BOTTOM. The guide is
 * marked finished at the start of Step06, and the final tap re-enables the primary view and
 * removes the guide.
 */
using UnityEngine;

public class MainGuide4Assistant : AbstractGuide
{
	private PrimaryView primaryView;
	private AssistantUpgradeView assistantUpgradeView;
	
	public void Init(PrimaryView primaryView)
	{
		this.primaryView = primaryView;
		
		// Same registration as the other main guide, but with SkipThree as the skip handler.
		InheritComponent(
			GetComponent<AbstractGuide>(), 
			new UIEventListener.VoidDelegate(SkipThree), 
			StepEnum.main.ToString());
		
		step = 0;
		guideList = new BetterList<Constant.VoidVoidDelegate>();
		guideList.Add(new Constant.VoidVoidDelegate(Step01));
		guideList.Add(new Constant.VoidVoidDelegate(Step02));
		guideList.Add(new Constant.VoidVoidDelegate(Step03));
		guideList.Add(new Constant.VoidVoidDelegate(Step04));
		guideList.Add(new Constant.VoidVoidDelegate(Step05));
		guideList.Add(new Constant.VoidVoidDelegate(Step06));
		// Starts Step01 at once. Each event handler ends with NextStep, except Step06Event, which
		// removes the guide.
		guideList[step]();
	}
	
	public static void Create(GameObject parent, int depth, PrimaryView primaryView)
	{
		GameObject obj = CreateGuide(parent, depth);
		obj.AddComponent<MainGuide4Assistant>();
		obj.GetComponent<MainGuide4Assistant>().Init(primaryView);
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
		
		float delay = assistantWidget.PrintChat(i18n.GetString(628), false);
		Invoke("Step01Invoke", delay);
		SpeedUpChatMsg("Step01Invoke");
	}
	
	protected void Step01Invoke()
	{
		// The two Vector3 offsets are passed to this ShowGuide overload here and again in Step03
		// and Step05. The other button guides in this class use the overload without them.
		primaryView.btnAssistant.ShowGuide(
			null, 
			mask.depth, 
			(int)GuideConstant.DirectionEnum.LEFT, 
			657,
			new UIEventListener.VoidDelegate(Step01Event),
			new Vector3[] {new Vector3(-60.0f, 0.0f, 0.0f), new Vector3(-60.0f, 0.0f, 0.0f)});
	}
	
	private void Step01Event(GameObject button)
	{
		primaryView.btnAssistant.HideGuide(null, mask.depth);
		primaryView.btnAssistant.DelClick(button);
		
		NextStep();
	}
	
	private void Step02()
	{
		// Step02 always replaces the assistant with one at POS_MIDDLE_BOTTOM. Steps 03 to 05 reuse
		// it through their null checks, so their own creation code runs only if the field is null.
		if (null != assistantWidget)
		{
			assistantWidget.Remove();
		}
		
		assistantWidget = ItemAssistantWidget.Create(
			gameObject,
			mask.depth,
			ItemAssistantWidget.POS_MIDDLE_BOTTOM,
			string.Empty,
			true,
			null);
		
		float delay = assistantWidget.PrintChat(i18n.GetString(629), true);
		Invoke("Step02Invoke", delay);
		SpeedUpChatMsg("Step02Invoke");
	}
	
	protected void Step02Invoke()
	{
		SetMaskDelegate(new UIEventListener.VoidDelegate(Step02Event));
		SetLabelTip(i18n.GetString(634));
	}
	
	private void Step02Event(GameObject button)
	{
		SetMaskDelegate(null);
		SetLabelTip(null);
		
		NextStep();
	}
	
	private void Step03()
	{
		// Fetched when Step03 starts, after the Step01 tap on the assistant button.
		// ObjAssistantUpgrade must already hold an AssistantUpgradeView, because neither this
		// lookup nor the later uses check for null.
		assistantUpgradeView = primaryView.ObjAssistantUpgrade.GetComponent<AssistantUpgradeView>();
		
		if (null == assistantWidget)
		{
			assistantWidget = ItemAssistantWidget.Create(
				gameObject,
				mask.depth,
				ItemAssistantWidget.POS_MIDDLE_BOTTOM,
				string.Empty,
				true,
				null);
		}
		
		float delay = assistantWidget.PrintChat(i18n.GetString(630), false);
		Invoke("Step03Invoke", delay);
		SpeedUpChatMsg("Step03Invoke");
	}
	
	protected void Step03Invoke()
	{
		// The next-level panel is highlighted with no tip and no handler, so only a tap on
		// btnUpgrade advances. Step03Event hides both highlights.
		assistantUpgradeView.panLevelNext.GetComponent<AbstractWidget>().ShowGuide(
			null, 
			mask.depth,
			(int)GuideConstant.DirectionEnum.RIGHT, 
			null,
			null);
		
		assistantUpgradeView.btnUpgrade.ShowGuide(
			null, 
			mask.depth, 
			(int)GuideConstant.DirectionEnum.TOP, 
			651,
			new UIEventListener.VoidDelegate(Step03Event),
			new Vector3[] {new Vector3(-50.0f, 0.0f, 0.0f), new Vector3(-44.0f, 0.0f, 0.0f)});
	}
	
	private void Step03Event(GameObject button)
	{
		assistantUpgradeView.panLevelNext.GetComponent<AbstractWidget>().HideGuide(null, mask.depth);
		
		assistantUpgradeView.btnUpgrade.HideGuide(null, mask.depth);
		assistantUpgradeView.btnUpgrade.DelClick(button);
		
		NextStep();
	}
	
	private void Step04()
	{
		if (null == assistantWidget)
		{
			assistantWidget = ItemAssistantWidget.Create(
				gameObject,
				mask.depth,
				ItemAssistantWidget.POS_MIDDLE_BOTTOM,
				string.Empty,
				true,
				null);
		}
		
		float delay = assistantWidget.PrintChat(i18n.GetString(631), true);
		Invoke("Step04Invoke", delay);
		SpeedUpChatMsg("Step04Invoke");
	}
	
	protected void Step04Invoke()
	{
		SetMaskDelegate(new UIEventListener.VoidDelegate(Step04Event));
		SetLabelTip(i18n.GetString(634));
	}
	
	private void Step04Event(GameObject button)
	{
		SetMaskDelegate(null);
		SetLabelTip(null);
		
		NextStep();
	}
	
	private void Step05()
	{
		if (null == assistantWidget)
		{
			assistantWidget = ItemAssistantWidget.Create(
				gameObject,
				mask.depth,
				ItemAssistantWidget.POS_MIDDLE_BOTTOM,
				string.Empty,
				true,
				null);
		}
		
		float delay = assistantWidget.PrintChat(i18n.GetString(632), false);
		Invoke("Step05Invoke", delay);
		SpeedUpChatMsg("Step05Invoke");
	}
	
	protected void Step05Invoke()
	{
		// Uses direction NONE with its own offsets for the title bar's back button.
		primaryView.titleBar.btnBack.ShowGuide(
			null, 
			mask.depth, 
			(int)GuideConstant.DirectionEnum.NONE, 
			654,
			new UIEventListener.VoidDelegate(Step05Event),
			new Vector3[] {new Vector3(13.0f, -2.0f, 0.0f), new Vector3(13.0f, 7.0f, 0.0f)});
	}
	
	private void Step05Event(GameObject button)
	{
		primaryView.titleBar.btnBack.HideGuide(null, mask.depth);
		primaryView.titleBar.btnBack.DelClick(button);
		
		NextStep();
	}
	
	private void Step06()
	{
		// The guide is recorded as finished and the task count is refreshed as soon as Step06
		// begins, before the license-exam button is shown.
		GuideConstant.FinishGuideThree();
		
		primaryView.UpdateTaskCount();
		
		// Replaces the middle-bottom assistant with one at POS_LEFT_BOTTOM for the closing
		// message.
		if (null != assistantWidget)
		{
			assistantWidget.Remove();
		}
		
		assistantWidget = ItemAssistantWidget.Create(
			gameObject,
			mask.depth,
			ItemAssistantWidget.POS_LEFT_BOTTOM,
			string.Empty,
			true,
			null);
		
		float delay = assistantWidget.PrintChat(i18n.GetString(633), false);
		Invoke("Step06Invoke", delay);
		SpeedUpChatMsg("Step06Invoke");
	}
	
	protected void Step06Invoke()
	{
		primaryView.btnLicenseExam.ShowGuide(
			null, 
			mask.depth, 
			(int)GuideConstant.DirectionEnum.TOP, 
			658,
			new UIEventListener.VoidDelegate(Step06Event));
	}
	
	private void Step06Event(GameObject button)
	{
		// In the last step the view is re-enabled and the guide removes itself without calling
		// NextStep.
		primaryView.EnableView();
		primaryView.btnLicenseExam.HideGuide(null, mask.depth);
		primaryView.btnLicenseExam.DelClick(button);
		
		Remove();
	}
}
