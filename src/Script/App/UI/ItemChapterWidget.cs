/*
 * Builds one page of the level-select scroll, holding up to nine level items and, for a locked
 * chapter, a lock panel with a purchase or gift path. Create places the page at 960 * index *
 * ratioWidth and stores its context; Show then runs the parameterless Init once, on first display.
 * Update watches the scroll position to mark the page as current and refresh the view's page tip.
 * A successful purchase unlocks every level of the chapter before telling the view.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemChapterWidget : AbstractWidget {

	private List<ItemLevelWidget> itemLevelList = new List<ItemLevelWidget>();
	private GameObject viewScroll;
	private LevelView view;
	private int index;
	private UIEventListener.VoidDelegate delShowCarSelect;
	private UIEventListener.VoidDelegate delShowGift2UnlockChapter;

	private bool isInit;
	private ChapterInfo chapterInfo;
	private GiftInfo giftInfo4UnlockChapter;
	private ChapterInfo chapterOfGift;
	private bool isFirstPageOfChapter;

	private int count = 0; // 用于计算层级信息次数
	
	// 魔数
	public GameObject panLock;
	public GameObject mask;
	public UILabel labelTitle;
	public UILabel labelDesc;
	public IconButtonWidget btnBuyChapter;
	public ImageButtonWidget btnLockChapter;

	public override void Start () {
		base.Start();
	}

	// 如果更改List，ItemLevelWidget.Create()里delSelected参数的调用对象需要随之调整。
	public void Init() {
		// 创建其对应的关卡列表（具体的关卡信息）
		List<LevelInfo> infoList = LevelInfoModel.GetLevelPageList(index);
		int countLevels = infoList.Count;
		
		for(int i = 0; i < 9; i ++) {  // 魔数
			LevelInfo info = null;
			if(i < countLevels) {
				info = infoList[i];
				ItemLevelWidget itemLevel = ItemLevelWidget.Create(gameObject, i,
					info, delShowCarSelect);
				
				itemLevelList.Add(itemLevel);
			}
		}
		// The chapter comes from the page's first level, so the page list must not be empty.
		chapterInfo = infoList[0].ChapterInfo;
		int firstPageIndex = LevelInfoModel.GetLevelPageIndexByChapterId(chapterInfo.Id);
		if(index == firstPageIndex) {
			isFirstPageOfChapter = true;
		}
		if(chapterInfo.Locked) {
			//背景内容整体缩进至947 / 1024宽
			panLock.GetComponent<BoxCollider>().size = Vector3.Scale(panLock.GetComponent<BoxCollider>().size, new Vector3(Constant.ratioChanged, 1, 1));
			
			mask.GetComponent<UIWidget>().width = Mathf.RoundToInt(mask.GetComponent<UIWidget>().width * Constant.ratioChanged);
			mask.GetComponent<UIWidget>().height = 700;  // 魔数

			labelTitle.text = i18n.GetString(198);
			
			// A locked gift chapter splits the locked chapters into three cases. Earlier chapters
			// are bought normally. Later ones show a different text with no button and no click.
			// The gift chapter itself shows the gift's price and opens the gift delegate.
			if(null == chapterOfGift || !chapterOfGift.Locked) {
				labelDesc.text = i18n.GetString(199);
				btnBuyChapter.ShowCurrencyContent(chapterInfo.BuyId);
				UIEventListener.Get(panLock).onClick = UnlockChapter;
			} else {
				if(chapterInfo.IdIndex < chapterOfGift.IdIndex) {
					labelDesc.text = i18n.GetString(199);
					btnBuyChapter.ShowCurrencyContent(chapterInfo.BuyId);
					UIEventListener.Get(panLock).onClick = UnlockChapter;
				} else if(chapterInfo.IdIndex > chapterOfGift.IdIndex) {
					labelDesc.text = i18n.GetString(200);
					btnBuyChapter.Hide();
					UIEventListener.Get(panLock).onClick = null;
				} else {
					labelDesc.text = i18n.GetString(199);
					btnBuyChapter.ShowCurrencyContent(chapterInfo.BuyId);
					// This second call replaces the chapter price just set, so the button ends up
					// showing the gift's price.
					btnBuyChapter.ShowCurrencyContent(giftInfo4UnlockChapter.BuyId);
					UIEventListener.Get(panLock).onClick = delShowGift2UnlockChapter;
				}
			}
		} else {
			// DestroyImmediate removes the lock panel within this call instead of at the end of
			// the frame.
			DestroyImmediate(panLock);
		}
		isInit = true;
	}
	
	private void UnlockChapter(GameObject button) {
		BuyInfoModel.Buy(chapterInfo.BuyId, i18n.GetString(chapterInfo.Id),
			view.GetComponent<LevelController>(), UnlockChapterSuccess, null);
	}
	
	private void UnlockChapterSuccess(string msg) {
		//友盟统计
		UMengConstant.OnEvent("Exchange", string.Format("Chapter_{0}",
			Utils.FormatDoubleDigit(LevelInfoModel.ChapterIdList.IndexOf(chapterInfo.Id))));
		LevelInfo[] levelArray = LevelInfoModel.GetChapterArray(chapterInfo.Id);
		// Every level of the chapter is saved as unlocked before the view is told to unlock the
		// chapter.
		foreach(LevelInfo info in levelArray) {
			// 保存解锁
			GameSettings.UnlockLevel(info);
		}
		view.UnlockChapter(chapterInfo.Id);
	}

	public void Unlock() {
		DestroyImmediate(panLock);
		foreach(ItemLevelWidget itemLevel in itemLevelList) {
			itemLevel.Unlock();
		}
	}

	public void UpdateLockState() {
		if(!chapterInfo.Locked) {
			Unlock();
		} else {
			// Chapters after the gift chapter, which were left with no button, get the normal
			// purchase button and click back.
			if(null != chapterOfGift && chapterInfo.IdIndex > chapterOfGift.IdIndex) {
				labelDesc.text = i18n.GetString(199);
				btnBuyChapter.Show();
				btnBuyChapter.ShowCurrencyContent(chapterInfo.BuyId);
				UIEventListener.Get(panLock).onClick = UnlockChapter;
			}
		}
	}

	private void Update() {
		float oriX =  transform.localPosition.x;
		float xMin = oriX - 500;  // 魔数
		float xMax = oriX + 500;  // 魔数
		// The page counts as current while the negated scroll x lies within 500 of the page's own
		// x. With ratioWidth 1, page 2 sits at x 1920 and is current for scroll positions from
		// -2420 to -1420.
		float x =  - viewScroll.transform.localPosition.x;
		
		// 在页面在边界范围内，更新层级信息
		if(x >= xMin && x <= xMax) {
			GameSettings.IndexLevelPage = index;
			// count 0 marks the first frame in range. The title effect, tip update and level
			// highlight run once there, and count becomes 1.
			if(0 == count) {
				if(isFirstPageOfChapter) {
					view.ShowTitleEffect();
				}
				view.UpdateIndexTip();
				// 我们在加载关卡完成之后才进行以下调用
				if(string.IsNullOrEmpty(GameSettings.ChapterNew) && !view.IsChapterNewShow) {
					HighlightLevel();
				}
				count ++;
			}
			// Near the centre (within 5) the tip is refreshed again until count passes 5, which
			// gives at most five more refreshes per visit.
			if(x >= oriX - 5 && x <= oriX +5 && count <= 5) {
				view.UpdateIndexTip();
				count ++;
			}
		}else{
			// 进行一个容错处理（否则有时候会出现两页同时进行level new检测的情况）
			CancelInvoke("UpdatePageInfo");
			// Leaving the range resets count, so the one-time work runs again on the next visit.
			count = 0;
		}
	}

	protected void UpdatePageInfo() {
		view.UpdateIndexTip();
		count ++;
	}

	public void HighlightLevel() {
		foreach(ItemLevelWidget itemLevel in itemLevelList) {
			itemLevel.HighLight();
		}
	}

	// 页面滚动后附一个层级数值  
	public void OnFinished() {
		GameSettings.IndexLevelPage = index;
		view.UpdateIndexTip();
	}

	// 滚动结束后，保持页面居中
	public void OnDragFinished() {
		view.itemGrid.GetComponent<UICenterOnChild>().Recenter();
	}

	public override void Show() {
		if(!gameObject.activeSelf) {
			gameObject.SetActive(true);
		}
		// Init runs only once per page, on its first display.
		if(!isInit) {
			Init();
		}
	}

	public void Init(GameObject viewScroll, LevelView view, int index, GiftInfo giftInfo4UnlockChapter, 
	                 UIEventListener.VoidDelegate delShowCarSelect, UIEventListener.VoidDelegate delShowGift2UnlockChapter) {
		// viewScroll is the parent's parent passed in by Create, and Update reads its x position.
		this.viewScroll = viewScroll;
		this.view = view;
		this.index = index;
		this.delShowCarSelect = delShowCarSelect;
		this.delShowGift2UnlockChapter = delShowGift2UnlockChapter;
		this.giftInfo4UnlockChapter = giftInfo4UnlockChapter;
		if(null != giftInfo4UnlockChapter) {
			chapterOfGift = giftInfo4UnlockChapter.ChapterInfo;
		}
	}

	// 魔数
	public static ItemChapterWidget Create(LevelView view, GameObject parent, int index,
	                                       GiftInfo giftInfo4UnlockChapter,
	                                       UIEventListener.VoidDelegate delShowCarSelect,
	                                       UIEventListener.VoidDelegate delShowGift2UnlockChapter) {
		GameObject go = Instantiate(Resources.Load("Prefab/Component/ItemChapter")) as GameObject;
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(960 * index * Constant.ratioWidth, 0, 0);
		go.transform.localScale = parent.transform.localScale;
		go.transform.localEulerAngles = parent.transform.localEulerAngles;
		
		// 为了实时传值，在此做初始化
		go.GetComponent<ItemChapterWidget>().Init(parent.transform.parent.gameObject,
		                                          view,
		                                          index,
		                                          giftInfo4UnlockChapter,
		                                          delShowCarSelect,
		                                          delShowGift2UnlockChapter);
		return go.GetComponent<ItemChapterWidget>();
	}

	public List<ItemLevelWidget> ItemLevelList {
		get{ return itemLevelList; }
	}

	public ChapterInfo ChapterInfo{
		get{ return chapterInfo; }
	}
}
