/*
 * Drives the paged level-selection screen, with one ItemChapterWidget for each LevelInfoModel page
 * laid out side by side, one itemWidth apart. Awake takes the one-shot entry value and works out
 * where the chapter carrying an unlock gift sits. Start scales the arrow animations and launches
 * Init, which builds the pages over several frames, may start a guide that blocks dragging, and
 * restores the page stored in GameSettings.IndexLevelPage. Page changes go through
 * StartUpdateLevelPageIndex and UpdateIndexTip, and ShowTitleEffect decides when the gift popup
 * appears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelView : AbstractView {
	/// <summary>
	/// Panel depth of the scrolling page area; HidePanMain lowers it to -2 and ShowPanMain restores
	/// it.
	/// </summary>
	private const int DEPTH_VIEW_SCROLL = 0;
	
	public enum EntryEnum{
		unknow = 0,
		normal,
		result
	}

	public GameObject panelRoot;
	public TitleBarInfoWidget titleBar;
	public GameObject panMain;
	public GameObject[] imgLoadingArray;
	public UILabel labelChapterTitle;
	public GameObject viewScroll;
	public GameObject itemGrid;
	public ImageButtonWidget imgPrev;
	public ImageButtonWidget imgNext;
	public ItemIndexWidget itemIndex;
	public AudioClip soundContinue;
	public List<SwitchWidget> switchList;	// 视图滑入、滑出管理
	public UIEventListener.VoidDelegate delSelectPrev;
	public UIEventListener.VoidDelegate delSelectNext;
	public UIEventListener.VoidDelegate delShowCarSelect;
	
	private CommonController commonController;
	
	private List<ItemChapterWidget> itemChapterList = new List<ItemChapterWidget>();
	
	/// <summary>
	/// Start, change and timing of the scroll tween run by UpdateLevelPageIndex; a duration of 0
	/// means no tween is running.
	/// </summary>
	private Vector3 sourceViewScrollPos;
	private Vector4 sourceViewScrollClipRange;
	private Vector3 deltaViewScrollPos;
	private Vector4 deltaViewScrollClipRange;
	private float duration2ViewScroll;	
	private float elapsed2ViewScroll;

	private bool isMoveable = true;		// 是否允许拖拽

	private bool isChapterNewShow = false;

	private GameObject effect4Focus = null;
	/// <summary>
	/// Set by StartUpdateLevelPageIndex from the sign of its direction: true only for a negative
	/// direction.
	/// </summary>
	private bool isSlideForward = true;
	/// <summary>
	/// Width of one page scaled to the screen; page n sits at x = -itemWidth * n.
	/// </summary>
	private int itemWidth = (int)(960f * Constant.ratioWidth);
	/// <summary>
	/// Hand-off value read once: Awake copies it into entryCurrent and resets it to unknow, so each
	/// value affects a single load of this view.
	/// </summary>
	public static int entry = 0;

	// 解锁章节时赠送的玩家赛车
	private GiftInfo giftInfo4Unlock = null;
	// 解锁赠送赛车所在的章节
	private ChapterInfo chapterOfGift = null;
	// 解锁赠送赛车的章节所在的关卡前置页码
	private int pageIndexOfGift = 0;
	// 解锁赠送赛车的章节一共持有的关卡分页数量
	private int pageCountOfGift = 0;
	// 解锁赠送赛车的章节的视图切换第几次
	private int countPageView = 0;

	private int entryCurrent = 0;

	void Awake () {
		viewScroll.GetComponent<UIPanel>().depth = LevelView.DEPTH_VIEW_SCROLL;
		// Gives the title bar its own panel and raises every child widget's depth by 20.
		titleBar.gameObject.AddComponent<UIPanel>();
		
		UIWidget[] children = titleBar.GetComponentsInChildren<UIWidget>();
		foreach(UIWidget uiWidgetTmp in children) {
			uiWidgetTmp.depth += 20;
		}

		entryCurrent = LevelView.entry;
		LevelView.entry = (int)EntryEnum.unknow;

		// The gift chapter's first page index and its page count are computed here, so
		// ShowTitleEffect can tell whether the current page lies inside that chapter.
		giftInfo4Unlock = GiftInfoModel.GetChapterGift();

		if(this.giftInfo4Unlock != null){
			this.chapterOfGift = this.giftInfo4Unlock.ChapterInfo;

			if(this.chapterOfGift != null){
				this.pageIndexOfGift = LevelInfoModel.GetLevelPageIndexByChapterId(this.chapterOfGift.Id);
				this.pageCountOfGift = LevelInfoModel.GetChapterPageCount(this.chapterOfGift.Id);
			}
		}
	}

	// Use this for initialization
	void Start () {
		// Only the normal entry runs this first-visit check; result and unknow entries skip it.
		if(this.entryCurrent == (int)EntryEnum.normal){
			UMengConstant.CheckFirstIntoLevel();
		}

		this.imgPrev.SetDelegate(this.delSelectPrev);
		this.imgNext.SetDelegate(this.delSelectNext);

		// 调整图标动画的坐标
		var positionTween = imgPrev.GetComponentInChildren<TweenPosition>();
		// Both arrow tweens have their endpoints scaled by the screen ratios once, so the
		// animation follows the scaled layout.
		positionTween.from = Vector3.Scale(positionTween.from, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
		positionTween.to = Vector3.Scale(positionTween.to, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
		
		positionTween = imgNext.GetComponentInChildren<TweenPosition>();
		positionTween.from = Vector3.Scale(positionTween.from, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
		positionTween.to = Vector3.Scale(positionTween.to, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));

		StartCoroutine(Init());
	}

	/// <summary>
	/// Yields a frame between steps so the loading images show before the pages are built. Pages
	/// are created hidden and shown only after the loading images are destroyed. The
	/// NeedShowGuideTwo check wins over NeedShowGuideSimpleLevel, and either guide blocks dragging
	/// and forces page 0 before the position is restored.
	/// </summary>
	public IEnumerator Init(){
		foreach(GameObject obj in imgLoadingArray){
			obj.SetActive(true);
		}

		// 初始化页码索引
		this.itemIndex.Init(LevelInfoModel.GetLevelPageCount(), 8, 21);
		yield return 0;
		
		for(int i=0; i<LevelInfoModel.GetLevelPageCount(); i++) {
			// 创建每页显示的关卡图标集合
			ItemChapterWidget item = ItemChapterWidget.Create(this, this.itemGrid, i, this.giftInfo4Unlock
			                                                  , this.delShowCarSelect, this.ShowGift2UnlockChapter);
			
			this.itemChapterList.Add(item);
			
			item.Hide();
		}

		yield return 0;
		if(GuideConstant.NeedShowGuideTwo()) {
			this.isMoveable = false;
			
			this.panelRoot.GetComponent<UIPanel>().depth = 0;
			
			LevelGuide.Create(panelRoot, 0, this);
			GameSettings.IndexLevelPage = 0;
		} else if (GuideConstant.NeedShowGuideSimpleLevel()) {
			this.isMoveable = false;
			
			this.panelRoot.GetComponent<UIPanel>().depth = 0;
			
			SimpleLevelGuide.Create(panelRoot, 0, this);
			GameSettings.IndexLevelPage = 0;
		}

		foreach(GameObject obj in imgLoadingArray){
			DestroyImmediate(obj);
		}

		foreach(ItemChapterWidget widget in itemChapterList){
			widget.Show();
		}

		RestoreLevelPageIndex();
		
		yield return 0;
	}

	/// <summary>
	/// Clamps the stored page, then shifts the content left by itemWidth per page while moving the
	/// clip x right by the same amount, so the clip window stays over that page. With itemWidth 960
	/// and page 2, position x is -1920 and clip x is 1920. Direction 0 marks the move as not
	/// forward.
	/// </summary>
	private void RestoreLevelPageIndex(){
		// 恢复上次浏览的页
		if(GameSettings.IndexLevelPage < 0) {
			GameSettings.IndexLevelPage = 0;
		}
		
		if(GameSettings.IndexLevelPage > LevelInfoModel.GetLevelPageCount() - 1) {
			GameSettings.IndexLevelPage = LevelInfoModel.GetLevelPageCount() - 1;
		}
		
		viewScroll.transform.localPosition = new Vector3(-itemWidth * GameSettings.IndexLevelPage, 0, 0);
		viewScroll.GetComponent<UIPanel>().clipRange = new Vector4(itemWidth * GameSettings.IndexLevelPage, -35, 960, 700);
		
		SetChapterTitle(GameSettings.IndexLevelPage);
		StartUpdateLevelPageIndex(0, 0);
	}

	/// <summary>
	/// 滑动结束的位置确认
	/// </summary>
	public void StartUpdateLevelPageIndex(int direction, int? distance){
		// Refreshes the title, index and neighbouring pages first, then points UICenterOnChild at
		// the current page's widget and recenters, so the grid snaps to it.
		UpdateIndexTip();

		this.isSlideForward = direction < 0;

		//通知点滚动条容器支持滑动
		this.itemGrid.GetComponent<UICenterOnChild>().closestObj = itemChapterList[GameSettings.IndexLevelPage].transform;
		this.itemGrid.GetComponent<UICenterOnChild>().Recenter();
	}

	/// <summary>
	/// 刷新页码、控制提示图标的显隐、临近页的显示
	/// </summary>
	public void UpdateIndexTip(){
		this.SetChapterTitle(GameSettings.IndexLevelPage);
		this.itemIndex.SetIndex(GameSettings.IndexLevelPage);
		
		this.imgPrev.Show();
		this.imgNext.Show();
		
		// Resetting the tweens restarts the arrow animations on every page change.
		imgPrev.GetComponentInChildren<TweenPosition>().Reset();
		imgPrev.GetComponentInChildren<TweenAlpha>().Reset();
		
		imgNext.GetComponentInChildren<TweenPosition>().Reset();
		imgNext.GetComponentInChildren<TweenAlpha>().Reset();
		
		if(GameSettings.IndexLevelPage <= 0) {
			this.imgPrev.Hide();
		}
		
		if(GameSettings.IndexLevelPage >= LevelInfoModel.GetLevelPageCount() - 1) {
			this.imgNext.Hide();
		}

		// Only the current page and its direct neighbours stay shown: on page 3, pages 2 to 4 are
		// shown and all others hidden.
		for(int i=0; i<itemChapterList.Count; i++){
			if(i < GameSettings.IndexLevelPage-1 || i > GameSettings.IndexLevelPage+1){
				this.itemChapterList[i].Hide();
			}else{
				this.itemChapterList[i].Show();
			}
		}
	}

	/// <summary>
	/// Moves position and clip range linearly from their source values by their deltas, using
	/// elapsed seconds as progress against the duration. When time is up, the tween state is zeroed
	/// and centering and dragging are enabled again.
	/// </summary>
	private void UpdateLevelPageIndex() {
		if(this.duration2ViewScroll > 0) {
			this.elapsed2ViewScroll += Time.deltaTime;
			
			if(this.elapsed2ViewScroll < this.duration2ViewScroll) {
				Vector3 positionTarget = new Vector3();
				float progress = this.elapsed2ViewScroll;
				positionTarget.x = Easing.Linear(progress, this.sourceViewScrollPos.x, this.deltaViewScrollPos.x, this.duration2ViewScroll);
				positionTarget.y = Easing.Linear(progress, this.sourceViewScrollPos.y, this.deltaViewScrollPos.y, this.duration2ViewScroll);
				positionTarget.z = Easing.Linear(progress, this.sourceViewScrollPos.z, this.deltaViewScrollPos.z, this.duration2ViewScroll);
				
				this.viewScroll.transform.localPosition = positionTarget;
				
				Vector4 clipRangeTarget = new Vector4();
				clipRangeTarget.x = Easing.Linear(progress, this.sourceViewScrollClipRange.x, this.deltaViewScrollClipRange.x, this.duration2ViewScroll);
				clipRangeTarget.y = Easing.Linear(progress, this.sourceViewScrollClipRange.y, this.deltaViewScrollClipRange.y, this.duration2ViewScroll);
				clipRangeTarget.z = Easing.Linear(progress, this.sourceViewScrollClipRange.z, this.deltaViewScrollClipRange.z, this.duration2ViewScroll);
				clipRangeTarget.w = Easing.Linear(progress, this.sourceViewScrollClipRange.w, this.deltaViewScrollClipRange.w, this.duration2ViewScroll);
				
				this.viewScroll.GetComponent<UIPanel>().clipRange = clipRangeTarget;
			} else {
				this.elapsed2ViewScroll = 0;
				this.duration2ViewScroll = 0;
				this.itemGrid.GetComponent<UICenterOnChild>().enabled = true;
				this.viewScroll.GetComponent<UIDraggablePanel>().enabled = true;
			}
		}
	}

	public bool IsMoveable {
		get {
			return this.isMoveable;
		}
		
		set {
			this.isMoveable = value;
		}
	}
	
	/// <summary>
	/// 刷新关卡里图标的锁定状态
	/// </summary>
	public void UpdateLockState(GameObject button){
		foreach(ItemChapterWidget item in itemChapterList){
			item.UpdateLockState();
		}
	}

	public void UnlockChapter(int chapterId){
		// A chapter can span several pages, so every page widget of that chapter is unlocked;
		// widgets with no ChapterInfo are skipped.
		foreach(ItemChapterWidget itemChapter in this.itemChapterList){
			if(itemChapter.ChapterInfo != null
			   && itemChapter.ChapterInfo.Id == chapterId){
				itemChapter.Unlock();
			}
		}
	}

	/// <summary>
	/// 显示章信息
	/// </summary>
	/// <param name="index">Index.</param>
	public void SetChapterTitle(int index){
		// The index is a page index, passed on to LevelInfoModel.GetChapterName.
		this.labelChapterTitle.text = LevelInfoModel.GetChapterName(index);
	}
	
	public void SetNeededController(AbstractController controller, CommonController commonController){
		titleBar.SetNeededController(controller, commonController);
	}
	
	public bool IsChapterNewShow {
		get {
			return isChapterNewShow;
		}
		
		set {
			isChapterNewShow = value;
		}
	}

	public void ShowTitleEffect(){
		// Destroys the previous focus effect before creating a new one, so this field tracks at
		// most one.
		if(null != this.effect4Focus) {
			GameObject.Destroy(this.effect4Focus);
		}
		
		this.effect4Focus = ParticleConstant.ShowEffectFocus(this.labelChapterTitle.transform.parent.gameObject, this.labelChapterTitle.transform.parent, this.labelChapterTitle, new Vector3(-50, 40, 0));

		// 显示赛车赠送（会屏蔽到本页的滑动）
		// 必须是页面切换成功后才会弹出赠送
		// 如果是滑动过来的，屏蔽后再打开
		// 如果是跳过来的，直接显示
		if(this.chapterOfGift != null && this.chapterOfGift.Locked){

			// 中途后退到未观看状态
			if(GameSettings.IndexLevelPage < this.pageIndexOfGift || GameSettings.IndexLevelPage > this.pageIndexOfGift + this.pageCountOfGift - 1){
				this.countPageView = 0;
			}

			if(GameSettings.IndexLevelPage == pageIndexOfGift){
				this.countPageView++;

				if(this.isSlideForward || (!this.isSlideForward && this.countPageView <= 1)){
					GameObject[] objs = GameObject.FindGameObjectsWithTag("ViewGift");
					// No popup opens while any object tagged ViewGift exists.
					if(objs == null || objs.Length == 0){
						this.ShowGift2UnlockChapter(null);
					}
				}
			}
		}

	}

	/// <summary>
	/// Opens the gift dialog on panMain, passing the LevelController on this GameObject, the
	/// commonController set through the CommonController property, and UpdateLockState as the
	/// callback.
	/// </summary>
	public void ShowGift2UnlockChapter(GameObject button){
		// 显示赛车赠送
		GiftController.Create(this.commonController,
		                      (AbstractController)base.gameObject.GetComponent<LevelController>(),
		                      this.panMain, this.giftInfo4Unlock, null, 100,
		                      this.UpdateLockState, null, null, true);
	}

	public void ShowPanMain(){
		this.viewScroll.GetComponent<UIPanel>().depth = LevelView.DEPTH_VIEW_SCROLL;
		this.titleBar.GetComponent<SwitchWidget>().In();
		
		panMain.GetComponent<SwitchWidget>().Pos = new Vector3(0, 0, 0);
		this.IsMoveable = true;
	}
	
	public void HidePanMain(){
		// Reverse of ShowPanMain: lowers the scroll panel depth, slides the title bar out, moves
		// panMain 1000 units left and blocks dragging.
		this.viewScroll.GetComponent<UIPanel>().depth = -2;
		this.titleBar.GetComponent<SwitchWidget>().Out();
		
		panMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1000, 0, 0);
		this.IsMoveable = false;
	}

	public ItemChapterWidget GetItemChapterWidget(int indexPage){
		return this.itemChapterList[indexPage];
	}

	public ItemLevelWidget GetItemLevelWidget(int indexPage, int indexItem){
		// No range check; both indexes must be valid for the page and item lists.
		return this.itemChapterList[indexPage].ItemLevelList[indexItem];
	}

	public void MoveIn(){
		foreach(SwitchWidget switchWidget in switchList){
			switchWidget.In();
		}
	}
	
	public void MoveOut(){
		foreach(SwitchWidget switchWidget in switchList){
			switchWidget.Out();
		}
	}

	public int ItemWidth {
		get{
			return this.itemWidth;
		}
	}

	public CommonController CommonController {
		set {
			commonController = value;
		}
	}
}
