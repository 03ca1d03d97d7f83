/*
 * Builds the shared popups (confirm dialog, alert, loading box, text input, reward box) from
 * prefabs in Resources. Every creator goes through CreateComponent, which instantiates, optionally
 * tags and parents the object. Each creator then hands the view its text and callbacks and pushes
 * the controller onto the shared stack, so the back key reaches the popup first. Loading boxes are
 * tagged so RemoveDialogLoading can find and close all of them at once.
 */
using UnityEngine;

/**
 * 公用组件：对话框、提示框、loading框、输入框、领奖框
 * 都放在PanelRoot（或指定的面板）下，压入界面栈，返回键先关闭它们
 */
public class ComponentConstant
{
	/** 通用对话框：确定、取消 */
	public static DialogCommonController CreateDialog(CommonController commonController, AbstractController parentController, string content, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel = null)
	{
		// Passing no parent panel places the dialog under the object tagged PanelRoot.
		GameObject obj = CreateComponent(Constant.RES_DIALOG_COMMON, Constant.TAG_DIALOG_COMMON, null);
		DialogCommonController controller = obj.GetComponent<DialogCommonController>();
		controller.View.InitDialog(commonController, content, delConfirm, delCancel);
		// The controller pushes itself; the stack is static, so the instance used for the call
		// does not matter.
		controller.PushView(controller);
		return controller;
	}

	/** 提示框：只有确定按钮；关闭时回调delCancel */
	public static DialogCommonController CreateAlert(CommonController commonController, AbstractController parentController, string content, UIEventListener.VoidDelegate delConfirm = null, UIEventListener.VoidDelegate delCancel = null)
	{
		GameObject obj = CreateComponent(Constant.RES_DIALOG_ALERT, Constant.TAG_DIALOG_ALERT, null);
		DialogCommonController controller = obj.GetComponent<DialogCommonController>();
		controller.View.InitAlert(commonController, content, delConfirm, delCancel);
		controller.PushView(controller);
		return controller;
	}

	/** loading框：closeAble时可以关闭；autoCloseTime秒后自动关闭并回调delAutoClose */
	public static DialogLoadingController CreateDialogLoading(CommonController commonController, GameObject parentPanel, AbstractController parentController, string content, bool closeAble, int autoCloseTime = 0, UIEventListener.VoidDelegate delAutoClose = null)
	{
		GameObject obj = CreateComponent(Constant.RES_DIALOG_LOADING, Constant.TAG_DIALOG_LOADING, parentPanel);
		obj.GetComponent<DialogLoadingView>().Init(commonController, content, closeAble);
		// The loading box also locks the common view while it is open.
		if (null != commonController)
		{
			commonController.DisableView();
		}
		DialogLoadingController controller = obj.GetComponent<DialogLoadingController>();
		controller.SetAutoClose(autoCloseTime, delAutoClose);
		controller.PushView(controller);
		return controller;
	}

	/** 关闭所有loading框 */
	public static void RemoveDialogLoading()
	{
		// Finds boxes only by tag and only active objects, so a box must come from
		// CreateDialogLoading to be closed here.
		foreach (GameObject obj in GameObject.FindGameObjectsWithTag(Constant.TAG_DIALOG_LOADING))
		{
			DialogLoadingController controller = obj.GetComponent<DialogLoadingController>();
			if (null != controller)
			{
				controller.Close();
			}
		}
	}

	/** 输入框：确定时回调delConfirm，输入的值在View里 */
	public static DialogInputController CreateInput(CommonController commonController, AbstractController parentController, string title, string defaultValue, UIEventListener.VoidDelegate delConfirm)
	{
		// Input and reward boxes get no tag.
		GameObject obj = CreateComponent(Constant.RES_DIALOG_INPUT, null, null);
		DialogInputController controller = obj.GetComponent<DialogInputController>();
		controller.View.InitDialog(commonController, title, defaultValue, delConfirm);
		controller.PushView(controller);
		return controller;
	}

	/** 领奖框：修改手机号码时回调delEdit */
	public static DialogRewardController CreateReward(CommonController commonController, AbstractController parentController, EntityReward reward, UIEventListener.VoidDelegate delEdit)
	{
		GameObject obj = CreateComponent(Constant.RES_DIALOG_REWARD, null, null);
		DialogRewardController controller = obj.GetComponent<DialogRewardController>();
		controller.View.InitDialog(commonController, reward, delEdit, null);
		// Assigning onClick replaces whatever handler InitDialog put on the edit button, so edits
		// go through the controller's OnPhonenoEdit.
		UIEventListener.Get(controller.View.btnEdit.gameObject).onClick = delegate(GameObject button)
		{
			controller.OnPhonenoEdit();
		};
		controller.PushView(controller);
		return controller;
	}

	private static GameObject CreateComponent(string res, string tag, GameObject parentPanel)
	{
		GameObject obj = (GameObject)GameObject.Instantiate(Resources.Load(res));
		if (null != tag)
		{
			obj.tag = tag;
		}
		if (null == parentPanel)
		{
			parentPanel = GameObject.FindGameObjectWithTag(Constant.TAG_PANEL_ROOT);
		}
		// If no PanelRoot exists either, the object stays at the scene root with its prefab
		// transform.
		if (null != parentPanel)
		{
			// Copies the panel's own local position, scale and rotation onto the child instead of
			// resetting to identity.
			obj.transform.parent = parentPanel.transform;
			obj.transform.localPosition = parentPanel.transform.localPosition;
			obj.transform.localScale = parentPanel.transform.localScale;
			obj.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
		}
		return obj;
	}
}
