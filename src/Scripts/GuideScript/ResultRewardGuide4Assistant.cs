/*
 * After a win, waits two seconds with the guide moved off-screen, then shows one assistant message
 * and highlights the result view's main button. The view is found by the UIRoot tag in Awake.
 */
using UnityEngine;

public class ResultRewardGuide4Assistant : AbstractGuide
{
	private ResultAfterWinView view;
	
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
		// 不能直接隐藏自身，否则手指箭头会随之隐藏
		transform.localPosition = new Vector3(0.0f, -1000.0f, 0.0f);
		
		InheritComponent(
			GetComponent<AbstractGuide>(), 
			new UIEventListener.VoidDelegate(SkipThree), 
			StepEnum.reward.ToString());
		
		// InheritComponent runs at once, but the step list is built, the guide moved back to the
		// origin and Step01 started only in InitInvoke, 2 seconds later.
		Invoke("InitInvoke", 2.0f);
	}
	
	protected void InitInvoke()
	{
		transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		
		step = 0;
		guideList = new BetterList<Constant.VoidVoidDelegate>();
		guideList.Add(new Constant.VoidVoidDelegate(Step01));
		
		guideList[step]();
	}
	
	public static void Create(GameObject parent, int depth)
	{
		GameObject obj = CreateGuide(parent, depth);
		obj.AddComponent<ResultRewardGuide4Assistant>();
		obj.GetComponent<ResultRewardGuide4Assistant>().Init();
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
				false,
				null);
		}
		
		float delay = assistantWidget.PrintChat(i18n.GetString(627), false);
		Invoke("Step01Invoke", delay);
		SpeedUpChatMsg("Step01Invoke");
	}
	
	protected void Step01Invoke()
	{
		// view is dereferenced without a null check, so the UIRoot lookup in Awake must have
		// succeeded.
		view.btnMain.ShowGuide(
			null, 
			mask.depth, 
			(int)GuideConstant.DirectionEnum.BOTTOM, 
			645,
			new UIEventListener.VoidDelegate(Step01Event));
	}
	
	private void Step01Event(GameObject button)
	{
		// Only detaches the click; this handler neither marks the guide finished nor calls Remove.
		view.btnMain.DelClick(button);
	}
}
