/*
 * Shows one caller-supplied chat message over the after-lose view and hides the view's tip label
 * while the message is up. The first tap on the mask after printing restores the label and removes
 * the guide.
 */
using UnityEngine;

public class ResultAfterLoseGuide : AbstractGuide
{
	private AfterLoseView view;
	/// <summary>
	/// Printed as it is given, not looked up through i18n as the numeric ids are in the other
	/// guides.
	/// </summary>
	private string chat;
	
	public void Init(AfterLoseView view, string chat)
	{
		this.view = view;
		this.chat = chat;
		
		// Passes no skip delegate to InheritComponent.
		InheritComponent(
			GetComponent<AbstractGuide>(), 
			null, 
			StepEnum.lose.ToString());
		
		step = 0;
		guideList = new BetterList<Constant.VoidVoidDelegate>();
		guideList.Add(new Constant.VoidVoidDelegate(Step01));
		guideList[step]();
	}
	
	public static void Create(GameObject parent, int depth, AfterLoseView view, string chat)
	{
		GameObject obj = CreateGuide(parent, depth);
		obj.AddComponent<ResultAfterLoseGuide>();
		obj.GetComponent<ResultAfterLoseGuide>().Init(view, chat);
	}
	
	private void Step01()
	{
		view.labelTip.gameObject.SetActive(false);
		
		if (null == assistantWidget)
		{
			assistantWidget = ItemAssistantWidget.Create(
				gameObject,
				mask.depth,
				ItemAssistantWidget.POS_LEFT_BOTTOM,
				string.Empty,
				false,
				null);
		}
		
		float delay = assistantWidget.PrintChat(chat, false);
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
		// Restores the tip label that Step01 hid, before the guide removes itself.
		view.labelTip.gameObject.SetActive(true);
		
		SetMaskDelegate(null);
		SetLabelTip(null);
		
		Remove();
	}
}
