/*
 * Lists the tasks from TaskInfoModel.GetTaskList: Init adds one ItemTaskWidget per task under
 * panItem, each given its index and delGet, and UpdateItems makes every widget refresh its state.
 * Start hands delClose to the close button, so set it before then.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 新手任务（驾照考试）列表
/// </summary>
public class TaskView : AbstractView {
	private List<ItemTaskWidget> itemList = new List<ItemTaskWidget>();
	
	public UILabel labelTitle;
	public ImageButtonWidget btnClose;
	public GameObject panItem;
	
	public UIEventListener.VoidDelegate delClose;
	public Constant.VoidObjDelegate delGet;
	
	private void Awake() {
		labelTitle.text = i18n.GetString(694);
	}
	
	private void Start() {
		btnClose.SetDelegate(this.delClose);
	}
	
	public void Init() {
		TaskInfo[] taskList = TaskInfoModel.GetTaskList();
		for (int i = 0; i < taskList.Length; i++) {
			itemList.Add(ItemTaskWidget.Create(panItem, i, taskList[i], this.delGet));
		}
	}
	
	public void UpdateItems() {
		foreach (ItemTaskWidget item in itemList) {
			item.UpdateState();
		}
	}
}
