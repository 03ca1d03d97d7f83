/*
 * Opens the assistant upgrade panel. Create instantiates the prefab under the panel root and
 * places it at its slide-out position if it has a SwitchWidget. Init then keeps the back callback,
 * slides the title bar in and spawns the assistant figure with a random upgrade line. Create then
 * pushes the panel on the UI root's view stack. Back slides everything out, then 0.1 s later runs
 * the callback and removes the view.
 */
using UnityEngine;

public class AssistantUpgradeController : AbstractController
{
	private AssistantUpgradeView assistantUpgradeView;
	
	private Constant.VoidVoidDelegate delBack;
	private TitleBarInfoWidget titleBar;

	private void Awake()
	{
		assistantUpgradeView = GetComponent<AssistantUpgradeView>();
	}
	
	private void Start()
	{
		// The first-view check runs only when no object tagged ViewGuide exists.
		if (null == GameObject.FindGameObjectWithTag("ViewGuide"))
		{
			UMengConstant.CheckFirstAssistView();
		}
	}

	private void Init(Constant.VoidVoidDelegate delBack, AbstractController parentController, TitleBarInfoWidget titleBar)
	{
		this.delBack = delBack;
		this.titleBar = titleBar;

		assistantUpgradeView.ParentController = parentController;

		//显示顶部条
		if (null != titleBar)
		{
			titleBar.GetComponent<SwitchWidget>().In();
		}

		//显示人物
		assistantUpgradeView.ItemAssistantWidget = ItemAssistantWidget.Create(
			gameObject,
			0,
			ItemAssistantWidget.POS_MIDDLE_BOTTOM, 
			AssistantChatInfoModel.GetChatInfo(AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString()),
			false,
			null);
	}
	
	public override void Back(GameObject button)
	{
		MoveOut();

		// Invoke finds BackInvoke by name, so renaming that method silently stops the callback and
		// removal.
		Invoke("BackInvoke", 0.1f);
	}

	protected void BackInvoke()
	{
		if (delBack != null)
		{
			delBack();
		}
		Remove();
	}

	public static GameObject Create(Constant.VoidVoidDelegate delBack, TitleBarInfoWidget titleBar)
	{
		GameObject prefab = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewAssistantUpgrade"));

		GameObject rootUI = GameObject.FindGameObjectWithTag("UIRoot");
		GameObject rootPanel = GameObject.FindGameObjectWithTag("PanelRoot");
		
		prefab.transform.parent = rootPanel.transform;
		SwitchWidget switchWidget = prefab.GetComponent<SwitchWidget>();
		if (null == switchWidget)
		{
			prefab.transform.localPosition = rootPanel.transform.localPosition;
		}
		else
		{
			prefab.transform.localPosition = switchWidget.posOut;
		}
		prefab.transform.localScale = rootPanel.transform.localScale;
		prefab.transform.localEulerAngles = rootPanel.transform.localEulerAngles;
		
		// For an active prefab, Instantiate has already run Awake, so assistantUpgradeView is set
		// before Init; Start runs later.
		prefab.GetComponent<AssistantUpgradeController>().Init(delBack, rootUI.GetComponent<AbstractController>(), titleBar);
		AbstractController child = prefab.GetComponent<AssistantUpgradeController>();
		
		rootUI.GetComponent<AbstractController>().PushView(child);
		
		return prefab;
	}

	public void MoveOut(){
		if(null != titleBar){
			titleBar.GetComponent<SwitchWidget>().Out();
		}
		GetComponent<SwitchWidget>().Out();
	}
}
