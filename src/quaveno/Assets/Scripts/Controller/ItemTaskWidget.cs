/*
 * Shows one row of the task list. Create places it at its row, and Init fills the name,
 * description and reward and sets the button state. A press of the get button sends the TaskInfo
 * to the caller's delGet callback. UpdateState can be called again whenever the task's state
 * changes.
 */
using UnityEngine;

/// <summary>
/// 任务列表中的一项：名称、条件、奖励和领取按钮
/// </summary>
public class ItemTaskWidget : AbstractWidget {
	private const float ITEM_HEIGHT = 90f;
	
	private TaskInfo taskInfo;
	private Constant.VoidObjDelegate delGet;
	
	public UILabel labelName;
	public UILabel labelDesc;
	public UISprite imgAward;
	public UILabel labelAward;
	public UILabel labelState;
	public LabelButtonWidget btnGet;
	
	public override void Start() {
		base.Start();
		btnGet.SetDelegate(this.GetAward);
	}
	
	private void Init(TaskInfo taskInfo, Constant.VoidObjDelegate delGet) {
		this.taskInfo = taskInfo;
		this.delGet = delGet;
		
		labelName.text = taskInfo.Name;
		labelDesc.text = taskInfo.Desc;
		imgAward.spriteName = GameData.ITEM_IMG_PRE + taskInfo.AwardType;
		labelAward.text = i18n.GetString(696) + " " + i18n.GetString(572) + taskInfo.AwardCount;
		btnGet.SetLabel(697);
		UpdateState();
	}
	
	/// <summary>
	/// 未完成：不可领取；已完成：可领取；已领取：显示已领取
	/// </summary>
	public void UpdateState() {
		// Got takes priority over completed: a task that is both shows only the got text and no
		// button.
		if (taskInfo.IsGot) {
			labelState.text = i18n.GetString(695);
			btnGet.gameObject.SetActive(false);
		} else if (taskInfo.IsCompleted) {
			labelState.text = string.Empty;
			btnGet.gameObject.SetActive(true);
			btnGet.Enabled();
		} else {
			labelState.text = string.Empty;
			btnGet.gameObject.SetActive(true);
			// Unfinished tasks keep the button visible but disabled.
			btnGet.Disabled();
		}
	}
	
	private void GetAward(GameObject button) {
		if (null != delGet) {
			delGet(taskInfo);
		}
	}
	
	public static ItemTaskWidget Create(GameObject parent, int index, TaskInfo taskInfo, Constant.VoidObjDelegate delGet) {
		GameObject obj = (GameObject)Instantiate(Resources.Load(Constant.RES_ITEM_TASK));
		obj.name = "ItemTask" + index;
		obj.transform.parent = parent.transform;
		// Rows run downward 90 apart, so index 2 sits at y = -180.
		obj.transform.localPosition = new Vector3(0f, -ITEM_HEIGHT * index, 0f);
		obj.transform.localScale = parent.transform.localScale;
		obj.transform.localEulerAngles = parent.transform.localEulerAngles;
		
		ItemTaskWidget widget = obj.GetComponent<ItemTaskWidget>();
		widget.Init(taskInfo, delGet);
		return widget;
	}
}
