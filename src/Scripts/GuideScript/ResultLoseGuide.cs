/*
 * After a lost race, shows one assistant message and then highlights the result view's retry
 * button. Tapping the button destroys the result view and restarts the race through RaceManager.
 */
using UnityEngine;

public class ResultLoseGuide : AbstractGuide
{
	private ResultView resultView;
	
	/// <summary>
	/// Awake runs when Create attaches the script with AddComponent, before Init. resultView is
	/// therefore set, or left null when no object is tagged UIRoot, before Step01 runs.
	/// </summary>
	private void Awake()
	{
		GameObject objUIRoot = GameObject.FindGameObjectWithTag("UIRoot");
		if (null != objUIRoot)
		{
			resultView = objUIRoot.GetComponent<ResultView>();
		}
	}
	
	public void Init()
	{
		InheritComponent(
			GetComponent<AbstractGuide>(), 
			new UIEventListener.VoidDelegate(SkipOne), 
			StepEnum.lose.ToString());
		
		step = 0;
		guideList = new BetterList<Constant.VoidVoidDelegate>();
		guideList.Add(new Constant.VoidVoidDelegate(Step01));
		guideList[step]();
	}
	
	public static void Create(GameObject parent, int depth)
	{
		GameObject obj = CreateGuide(parent, depth);
		obj.AddComponent<ResultLoseGuide>();
		obj.GetComponent<ResultLoseGuide>().Init();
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
		
		float delay = assistantWidget.PrintChat(i18n.GetString(597), false);
		Invoke("Step01Invoke", delay);
		SpeedUpChatMsg("Step01Invoke");
	}
	
	protected void Step01Invoke()
	{
		// Without a ResultView, no button guide or handler is set up, so Step01Event is never
		// reached from here.
		if (null != resultView)
		{
			resultView.btnRetry.ShowGuide(
				null, 
				mask.depth, 
				(int)GuideConstant.DirectionEnum.BOTTOM, 
				641,
				new UIEventListener.VoidDelegate(Step01Event));
		}
	}
	
	private void Step01Event(GameObject button)
	{
		if (null != resultView)
		{
			// Destroys the result screen and restarts the race directly; this handler calls
			// neither NextStep nor Remove.
			Destroy(resultView.gameObject);
		}
		
		RaceManager.instance.raceUI.RestartRace();
	}
}
