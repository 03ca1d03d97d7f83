/*
 * Renders one car-class tab of a toggle group with a row of dots, one per car in the class, and
 * highlights the dot of the chosen car. A selection either applies a pending car index passed
 * through Selected(int), or, on a plain tab switch, saves the class with car 0 to GameSettings and
 * runs the after-change delegate.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemClassTabWidget : AbstractWidget {
	
	private const string IMG_CLASS_BACK = "ico_carClass_";
	private const string IMG_CLASS_FORE = "ico_carClassBig_";
	private const float ALPHA_ITEM_INDEX = 0.3f;
	public UIAtlas atlas;
	public UIToggle toggle;
	public UISprite imgBackground;
	public UISprite imgCheckmark;
	public GameObject parentIndex;
	public string imgDot;
	
	private int indexClass;
	private int indexItem = -1; // 魔数
	private Constant.VoidVoidDelegate delAfterChange;
	
	private List<UISprite> indexList;
	
	private bool isFirst = true;
	
	public override void Start () {
		base.Start();
	}

	public void Selected() {
		toggle.value = true;
	}
	
	public void Selected(int indexItem) {
		this.indexItem = indexItem;
		// When the toggle is already on, OnChange is called directly so the pending car is still
		// applied.
		if(toggle.value) {
			OnChange();
		} 
		toggle.value = true;
	}
	
	public void OnChange() {
		foreach(UISprite item in indexList) {
			item.alpha = ALPHA_ITEM_INDEX;
		}
		if (toggle.value) {
			if(indexItem >= 0) {
				indexList[indexItem].alpha = 1;
				// -1 means no car is pending. It is cleared after use, so the next change counts
				// as a plain tab switch.
				indexItem = -1;
			} else {
				// The first OnChange call leaves the saved class and car untouched.
				if(!isFirst) {
					GameSettings.IndexCarClass = indexClass;
					GameSettings.IndexCarItem = 0;
				}
				indexList[0].alpha = 1;  // 魔数
				delAfterChange();
			}
		}
		isFirst = false;
	}

	public ItemClassTabWidget Init(Constant.VoidVoidDelegate delAfterChange, int index, int countChild) {
		this.delAfterChange = delAfterChange;
		indexClass = index;
		// 预制体上 toggle 的分组和 onChange
		toggle.group = 1;  // 魔数
		EventDelegate.Add(toggle.onChange, OnChange);
		string imgClass = GameData.CLASS_SEQ[index].ToLowerInvariant();
		imgBackground.spriteName = IMG_CLASS_BACK + imgClass;
		imgCheckmark.spriteName = IMG_CLASS_FORE + imgClass;

		// 创建子项的图标显示
		indexList = new List<UISprite>();
		int ws = atlas.GetSprite(imgDot).width;
		int hs = atlas.GetSprite(imgDot).height;
		// 魔数
		float center = (countChild - 1) / 2f;
		for(int i = 0; i < countChild; i ++) {
			UISprite imgIndex = NGUITools.AddSprite(parentIndex, atlas, imgDot);
			imgIndex.transform.localPosition = new Vector3((i - center) * 10, 0, 0);
			imgIndex.depth = 15;
			imgIndex.height = hs;
			imgIndex.width = ws;
			imgIndex.alpha = ALPHA_ITEM_INDEX;
			indexList.Add(imgIndex);
		}
		return this;
	}
	
	// 魔数（子节点的值为固定值）
	public static ItemClassTabWidget Create(GameObject parent, Constant.VoidVoidDelegate delAfterChange, int index, int count, int countChild) {
		GameObject go = Instantiate(Resources.Load("Prefab/Component/ItemClassTab")) as GameObject;
		go.transform.parent = parent.transform;
		float center = (count -1) / 2f;
		// Tabs are spaced 48 apart around the centre, so 4 tabs give x -72, -24, 24 and 72.
		go.transform.localPosition = new Vector3((index - center) * 40 + (index - center) * 8, 0, 0);
		go.transform.localScale = parent.transform.localScale;
		go.transform.localEulerAngles = parent.transform.localEulerAngles;
		return go.GetComponent<ItemClassTabWidget>().Init(delAfterChange, index, countChild);
	}

	public override void Disabled() {
		GetComponent<BoxCollider>().enabled = false;
	}
}
