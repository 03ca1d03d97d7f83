/*
 * Draws a row of page dots and brightens the one at the current index, while the others stay at
 * 0.3 alpha.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemIndexWidget : AbstractWidget {
	
	private const float ALPHA_ITEM_INDEX = 0.3f;
	public UIAtlas atlas;
	public string imgDot;
	
	private List<UISprite> indexList;

	private void Awake() {
		AdaptView();
	}
	
	/// <summary>
	/// Start is empty, so base.Start does not run; AdaptView runs from Awake instead.
	/// </summary>
	public override void Start () {
	}

	public void Init(int countTotal, int gap, int depth) {
		indexList = new List<UISprite>();
		int ws = atlas.GetSprite(imgDot).width;
		int hs = atlas.GetSprite(imgDot).height;
		for(int i = 0; i < countTotal; i ++) {
			UISprite imgIndex = NGUITools.AddSprite(gameObject, atlas, imgDot);
			imgIndex.transform.localPosition = new Vector3(Utils.GetPositionOfList(i, countTotal, gap), 0, 0);
			imgIndex.depth = depth;
			imgIndex.height = hs;
			imgIndex.width = ws;
			imgIndex.alpha = ALPHA_ITEM_INDEX;
			indexList.Add(imgIndex);
		}
	}

	public void SetIndex(int index) {
		foreach(UISprite item in indexList) {
			item.alpha = ALPHA_ITEM_INDEX;
		}
		// Out-of-range indices are clamped: with 5 dots, -2 lights the first dot and 7 lights the
		// last.
		if(index < 0) {
			index = 0;
		}
		if(index >= indexList.Count) {
			index = indexList.Count - 1;
		}
		indexList[index].alpha = 1;
	}
}
