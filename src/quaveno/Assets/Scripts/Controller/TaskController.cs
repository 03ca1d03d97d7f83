/*
 * Task screen controller. Create instantiates the view and calls Init, which disables the common
 * view and fills the task view, then pushes the controller onto the parent controller, which must
 * not be null. A press on a task's get button comes to GetAward. Back re-enables the common view
 * and removes the screen.
 */
using UnityEngine;

/// <summary>
/// 新手任务（驾照考试）：查看任务，领取已完成任务的奖励
/// </summary>
public class TaskController : AbstractController {
	private TaskView taskView;
	private CommonController commonController;
	private Constant.VoidVoidDelegate delAfterGet;
	
	private void Awake() {
		taskView = GetComponent<TaskView>();
		taskView.delClose = this.Back;
		taskView.delGet = this.GetAward;
	}
	
	private void Init(CommonController commonController, Constant.VoidVoidDelegate delAfterGet) {
		this.commonController = commonController;
		this.delAfterGet = delAfterGet;
		if (null != commonController) {
			commonController.DisableView();
		}
		taskView.Init();
	}
	
	private void GetAward(object obj) {
		// A null message means no award was given, so the list is not refreshed and delAfterGet is
		// not called.
		string msg = TaskInfoModel.GetAward((TaskInfo)obj);
		if (null != msg) {
			ToastWidget.Toast(msg);
			taskView.UpdateItems();
			if (null != delAfterGet) {
				// PrimaryController passes its view's task count update here.
				delAfterGet();
			}
		}
	}
	
	public override void Back(GameObject button) {
		if (null != commonController) {
			commonController.EnableView();
		}
		Remove();
	}
	
	public static TaskController Create(AbstractController parentController, CommonController commonController, Constant.VoidVoidDelegate delAfterGet) {
		GameObject obj = (GameObject)Instantiate(Resources.Load(Constant.RES_VIEW_TASK));
		GameObject panelRoot = GameObject.FindGameObjectWithTag(Constant.TAG_PANEL_ROOT);
		obj.transform.parent = panelRoot.transform;
		obj.transform.localPosition = panelRoot.transform.localPosition;
		obj.transform.localScale = panelRoot.transform.localScale;
		obj.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
		
		TaskController controller = obj.GetComponent<TaskController>();
		controller.Init(commonController, delAfterGet);
		parentController.PushView(controller);
		return controller;
	}
}
