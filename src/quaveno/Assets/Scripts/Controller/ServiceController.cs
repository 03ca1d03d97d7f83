/*
 * Controls the service dialog. Create instantiates the ViewService prefab under the
 * PanelRoot-tagged object, copies that object's local transform, calls Init and pushes the
 * controller onto the parent's view stack. Awake points the view's delegates at this controller's
 * handlers before the view's Start binds them to buttons. Back re-enables the common view, starts
 * the view's fade-out and removes the object 0.2 seconds later.
 */
using UnityEngine;

public class ServiceController : AbstractController {
	private ServiceView serviceView;
	CommonController commonController;
	AbstractController parentController;
	
	public ServiceController() {}
  
  void Awake() {
  	serviceView = this.GetComponent<ServiceView>();
  	serviceView.delCancel = this.Back;
  	serviceView.delCallPhone = this.CallPhone;
  	serviceView.delCopyQQ = this.CopyQQ;
  	serviceView.delFeedback = this.Feedback;
		serviceView.delViewHelp = this.ViewHelp;
		serviceView.delCopyQQGroup = this.CopyQQGroup;
  }
  
  void Start() {}
  
  void CallPhone(GameObject button) {
  	this.Back(button);
  	// Spaces are stripped from the configured number before dialling.
  	PlatformUtil.CallPhone(Constant.VAL_TEL_NUM.Replace(" ", string.Empty));
  }
  
  void CopyQQ(GameObject button) {
  	PlatformUtil.CopyText(Constant.VAL_QQ);
  	serviceView.QQCopyed();
  }
  
  void Feedback(GameObject button) {
  	this.Back(button);
  	// Closes this dialog first, then opens the options screen with the same parent and common
  	// controllers this dialog was created with.
  	OptionController.Create(parentController, 4, this.commonController);
  }
  
  void ViewHelp(GameObject button) {
  	this.Back(button);
  	OptionController.Create(parentController, 2, this.commonController);
  }
  
  void CopyQQGroup(GameObject button) {
  	PlatformUtil.CopyText(Constant.VAL_QQ_GROUP);
  	serviceView.QQGroupCopyed();
  }
  
  void Init(CommonController commonController, AbstractController parentController, int depthBase) {
  	this.commonController =commonController;
  	this.parentController = parentController;
  	// commonController may be null, but parentController may not, because Create calls PushView on
  	// it.
  	if (null != commonController) {
  		commonController.DisableView();
  	}
 		serviceView.resetDepth(depthBase);
  }
  
  public override void Back(GameObject button) {
  	if (null != commonController) {
			commonController.EnableView();
  	}
		serviceView.MoveOut();
		// This 0.2-second delay matches the fade duration set in ServiceView.MoveOut.
		base.Invoke("BackInvoke", 0.2f);
  }
  
	protected void BackInvoke() {
		Remove();
	}
  
  public static AbstractController Create(CommonController commonController, AbstractController parentController, int depthBase = 0) {
  	GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewService"));
		GameObject windowRoot = GameObject.FindGameObjectWithTag("PanelRoot");
		go.transform.parent = windowRoot.transform;
		go.transform.localPosition = windowRoot.transform.localPosition;
		go.transform.localScale = windowRoot.transform.localScale;
		go.transform.localEulerAngles = windowRoot.transform.localEulerAngles;
		go.GetComponent<ServiceController>().Init(commonController, parentController, depthBase);
		
		AbstractController controller = go.GetComponent<ServiceController>();
		parentController.PushView(controller);
    return controller;
  }
}
