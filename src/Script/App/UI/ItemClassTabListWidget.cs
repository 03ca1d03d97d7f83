/*
 * Lays out one car-class tab per class. When disabled, it covers the tabs with a single trigger
 * collider that still plays the tab click sound.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemClassTabListWidget : AbstractWidget {

	private List<ItemClassTabWidget> list;

	private void Awake () {
		AdaptView();
	}

	/// <summary>
	/// Start is left empty, so base.Start does not run; AdaptView is called from Awake instead.
	/// </summary>
	public override void Start () {
	}

	public void CreateTabList(int count, Constant.VoidVoidDelegate del) {
		list = new List<ItemClassTabWidget>();
		for(int i = 0; i < count; i ++) {
			// 创建时按照顺序：
			// 大巴、拖拉机、轿车、超跑
			ItemClassTabWidget item = ItemClassTabWidget.Create(gameObject, del, i, count, CarInfoModel.GetClassSubCount(i));
			list.Add(item);
		}
	}

	public void SelectTab(int indexClass, int indexItem) {
		list[indexClass].Selected(indexItem);
	}

	public void InitTab(int indexClass) {
		list[indexClass].Selected();
	}

	public override void Disabled() {
		foreach(ItemClassTabWidget item in list) {
			item.Disabled();
		}
		BoxCollider collider = gameObject.AddComponent<BoxCollider>();
		collider.isTrigger = true;
		// 魔数
		collider.size = new Vector3(40 * list.Count + 8 * (list.Count - 1), 40, 0);
		UIPlaySound sound = gameObject.AddComponent<UIPlaySound>();
		sound.audioClip = list[0].GetComponent<UIPlaySound>().audioClip;
	}
}
