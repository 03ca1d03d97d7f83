/*
 * Builds, once at startup, a static index of every level in LevelInfoData and answers level,
 * chapter and page lookups for the level screens. Initalize walks the chapters in data order. It
 * numbers each level, derives its state from the level before it, cuts racing levels into pages of
 * at most CHAPTER_CAPACITY, and files guide, test and battle levels into their own slots. The
 * selected level is AppointedLevel when that is set, otherwise the page and item indices stored in
 * GameSettings. The unlock methods write through GameSettings and then move those indices on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LevelInfoModel {
	public const int CHAPTER_CAPACITY = 9;		// 每章关卡总数量
	public const int COUNT_MEDAL_ONE_LEVEL = 3;	// 赛车关卡包含的奖杯数量
	
	/// <summary>
	/// Each inner list is one page holding only racing levels of a single chapter, so a page never
	/// mixes chapters; GameSettings.IndexLevelPage indexes it.
	/// </summary>
	private static List<List<LevelInfo>> levelPageList = new List<List<LevelInfo>> ();	// 关卡分页 
	private static List<LevelInfo> testLevelList = new List<LevelInfo> ();		// 汽车测试关卡 
	private static List<LevelInfo> battleLevelList = new List<LevelInfo> ();	// 对战关卡
	/// <summary>
	/// First ChapterId of every chapter array in data order, negative ids included; the position in
	/// this list decides which chapter counts as next when unlocking.
	/// </summary>
	private static List<int> chapterIdList = new List<int>();	// 所有章节id列表

	private static LevelInfo appointedLevel = null;		// 指定关卡 
	private static LevelInfo guideLevel = null;			// 新手教学关 
	/// <summary>
	/// Cache of GetMinUnpassCareerLevel, refreshed only at the end of Initalize and of
	/// UnlockNextLevel.
	/// </summary>
	private static LevelInfo minUnpassCareerLevel = null;// 最小ID的未通过生涯关卡
	
	private static int countMedalTotal = 0;				// 赛车关卡奖杯总数 
	private static int countLevelCareer = 0;			// 生涯总关数 
	private static int countLevelSpecial = 0;			// 特技总关数 
	
	// 对战各模式需要的购买信息
	private static Dictionary<int, BuyInfo> buyInfoMap4Battle = null;
	
	/// <summary>
	/// Appends to the static lists without clearing them, so it expects to run a single time,
	/// before any lookup is made.
	/// </summary>
	public static void Initalize(){
		// 统计所有章节奖杯数量 

		string chapterBelongLast = string.Empty;
		// The first level receives an empty previous Belong and a locked previous level; after
		// that each level receives the values of the one just processed, even across a chapter
		// boundary.
		bool isLockedLevelLast = true;
		int idChapterActual = 0;

		for(int i=0; i<LevelInfoData.datas.Length; i++){
			List<LevelInfo> levels = new List<LevelInfo>();
			chapterIdList.Add(LevelInfoData.datas[i][0].ChapterId);

			// Chapters with a negative id still enter chapterIdList and get pages, but they do not
			// advance the serial chapter number, so their levels reuse the number of the chapter
			// before them.
			if(LevelInfoData.datas[i][0].ChapterId >= 0){
				idChapterActual++; 
			}

			for(int j=0; j<LevelInfoData.datas[i].Length; j++){

				LevelInfo info = LevelInfoData.datas[i][j];

				// The in-chapter number is 1-based and counts every level type, so a racing level
				// that follows a guide level in the same array is numbered 2.
				info.SetSerialNum(idChapterActual, j+1);
				info.UpdateState(chapterBelongLast, isLockedLevelLast);

				chapterBelongLast = info.Belong;
				isLockedLevelLast = info.LockedLevel;

				// 按每页图标数量分页
				if(levels.Count == CHAPTER_CAPACITY){
					levelPageList.Add(levels);
					levels = new List<LevelInfo>();
				}

				// Only racing levels get pages, medals and career or special counts; each adds 3
				// medals, so 12 racing levels give CountMedalTotal 36.
				if(info.IsRacingLevel){
					countMedalTotal += COUNT_MEDAL_ONE_LEVEL;
					levels.Add(info);

					if(info.IsCareerLevel){
						countLevelCareer++;
					}else if(info.IsSpecialLevel){
						countLevelSpecial++;
					}
				}else if(info.IsGuideLevel){
					// If several guide levels exist, the last one in data order is kept.
					guideLevel = info;
				}else if(info.IsTestLevel){
					testLevelList.Add(info);
				}else if(info.IsBattleLevel){
					battleLevelList.Add(info);
				}
			}

			// 添加每章中剩余的关卡
			if(levels.Count > 0){
				levelPageList.Add(levels);
			}
		}

		minUnpassCareerLevel = GetMinUnpassCareerLevel();

		buyInfoMap4Battle = new Dictionary<int, BuyInfo>();
		buyInfoMap4Battle.Add(1, BuyInfoData.datas[115]);
		buyInfoMap4Battle.Add(2, BuyInfoData.datas[116]);
		buyInfoMap4Battle.Add(5, BuyInfoData.datas[117]);
	}

	public static int CountMedalTotal {
		get{
			return LevelInfoModel.countMedalTotal;
		}
	}

	public static int CountLevelCareer {
		get{
			return LevelInfoModel.countLevelCareer;
		}
	}

	public static int CountLevelSpecial {
		get{
			return LevelInfoModel.countLevelSpecial;
		}
	}

	public static int GetLevelPageCount(){
		return LevelInfoModel.levelPageList.Count;
	}
	
	/// <summary>
	/// Matches on the first level of each page, so the result is the first page of that chapter; an
	/// unknown chapter also returns 0, the same as a match on the first page.
	/// </summary>
	public static int GetLevelPageIndexByChapterId(int chapterId){
		for(int i=0; i<LevelInfoModel.levelPageList.Count; i++){
			LevelInfo info = LevelInfoModel.levelPageList[i][0];
			
			if(info.ChapterId == chapterId){
				return i;
			}
		}
		
		return 0;
	}
	
	#region 章信息 
	public static ChapterInfo GetChapterInfoById(int chapterId){
		foreach(ChapterInfo info in ChapterInfoData.datas){
			if(info.Id == chapterId){
				return info;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Searches every level of every type in data order, not only the paged racing levels; null if
	/// the id is absent.
	/// </summary>
	public static LevelInfo GetLevelInfoById(int levelId){
		for(int i=0; i<LevelInfoData.datas.Length; i++){
			for(int j=0; j<LevelInfoData.datas[i].Length; j++){
				LevelInfo info = LevelInfoData.datas[i][j];
				
				if(info.Id == levelId){
					return info;
				}
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// 取得最小id的未完成的生涯关卡
	/// 注：1. 考虑到特技关卡已经可以怒点进行，所以不再检查特技关卡
	/// 	2. 考虑到测试关卡都是已经解锁的，也不予检查
	/// </summary>
	/// <returns>The min unpass career level.</returns>
	public static LevelInfo GetMinUnpassCareerLevel(){
		// Scans in data order and returns the first unpassed career level it meets; null once
		// every career level is passed.
		for(int i=0; i<LevelInfoData.datas.Length; i++){
			for(int j=0; j<LevelInfoData.datas[i].Length; j++){
				LevelInfo info = LevelInfoData.datas[i][j];
				
				if(info.IsCareerLevel && !info.IsPass){
					return info;
				}
			}
		}
		
		return null;
	}
	
	public static LevelInfo FirstLevelInfo{
		get{
			// First racing level of the first page; this throws if no racing level was paged.
			return LevelInfoModel.levelPageList[0][0];
		}
	}

	/// <summary>
	/// Index 0 means the guide level; an index n from 1 counts racing levels across pages in order,
	/// so with 9-level pages index 10 gives page 1, item 0. Negative indexes and indexes past the
	/// last racing level return null.
	/// </summary>
	public static LevelInfo GetRacingLevelInfoByIndex(int index){
		if(index == 0){
			// 返回新手引导关卡
			return GuideLevel;
		}
			
		int count = 0;
		
		for(int i=0; i<LevelInfoModel.levelPageList.Count; i++){
			for(int j=0; j<LevelInfoModel.levelPageList[i].Count; j++){
				count++;
				
				if(count == index){
					return LevelInfoModel.levelPageList[i][j];
				}
			}
		}
		
		return null;	
	}
	
	public static LevelInfo GetBattleLevelInfo(int modeType){
		foreach(LevelInfo info in LevelInfoModel.battleLevelList){
			if(info.ModeId == modeType){
				return info;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Takes a page index, not a chapter id, and uses that page's ChapterId as the text id for
	/// i18n.GetString.
	/// </summary>
	public static string GetChapterName(int index){
		return i18n.GetString(LevelInfoModel.levelPageList[index][0].ChapterId);
	}
	
	/// <summary>
	/// 取得某章所有关卡（包含各种类型，如：测试、生涯、特技）
	/// </summary>
	/// <returns>The level info list.</returns>
	/// <param name="chapterId">Chapter id.</param>
	public static LevelInfo[] GetChapterArray(int chapterId){
		// Returns the stored data array itself, not a copy, covering every level type; an unknown
		// chapter gives an empty array.
		for(int i=0; i<LevelInfoData.datas.Length; i++){
			if(LevelInfoData.datas[i][0].ChapterId == chapterId){
				return LevelInfoData.datas[i];
			}
		}
		
		return new LevelInfo[0];
	}
	
	public static int GetChapterPageCount(int chapterId){
		// Rounds up: 20 entries give 20/9 = 2, plus 1 for the remainder, so 3 pages; every entry
		// of the chapter array counts, racing or not.
		int sumReal = LevelInfoModel.GetChapterArray(chapterId).Length;
		int sumPage = sumReal / CHAPTER_CAPACITY;
		
		if(sumReal % CHAPTER_CAPACITY > 0){
			sumPage += 1;
		}
		
		return sumPage;
	}
	
	/// <summary>
	/// 取得paging关卡的每页的关卡
	/// </summary>
	/// <returns>The info list</returns>
	/// <param name="index">Index.</param>
	public static List<LevelInfo> GetLevelPageList(int index){
		return LevelInfoModel.levelPageList[index];
	}
	#endregion
	
	#region 设定当前选择的关卡、将指定的关卡播放在游戏进行界面 
	/// <summary>
	/// 取得在生涯关卡界面中当前选中的关卡
	/// </summary>
	public static LevelInfo GetSelected(){
		// Clamps the stored page first, then clamps the item against that page's length, and
		// writes both back to GameSettings; with 5 pages a stored page of 7 becomes 4. At least
		// one page must exist.
		if(AppointedLevel == null){
			if(GameSettings.IndexLevelPage > LevelInfoModel.levelPageList.Count - 1) {
				GameSettings.IndexLevelPage = LevelInfoModel.levelPageList.Count - 1;
			} else if(GameSettings.IndexLevelPage < 0) {
				GameSettings.IndexLevelPage = 0;
			}
			
			if(GameSettings.IndexLevelItem > LevelInfoModel.levelPageList[GameSettings.IndexLevelPage].Count - 1) {
				GameSettings.IndexLevelItem = LevelInfoModel.levelPageList[GameSettings.IndexLevelPage].Count - 1;
			} else if(GameSettings.IndexLevelItem < 0) {
				GameSettings.IndexLevelItem = 0;
			}
			
			return LevelInfoModel.levelPageList[GameSettings.IndexLevelPage][GameSettings.IndexLevelItem];
		}
		
		return LevelInfoModel.AppointedLevel;
	}
	
	/// <summary>
	/// 解锁下一关（首先解锁同章的）
	/// 如果本章的赛车完成，则再解锁新章的第一关
	/// </summary>
	public static void UnlockNextLevel(){
		// From the level after the selected one to the chapter's end, each level is unlocked from
		// its predecessor. After a passed career level it is always unlocked. After a special
		// level, a career level needs the latest career level seen to be passed, and a special
		// level needs the special before it to be unlocked. So a run of passed career levels
		// unlocks the whole run at once.
		LevelInfo info = LevelInfoModel.GetSelected();
		LevelInfo[] infos = LevelInfoModel.GetChapterArray(info.ChapterId);
		
		int indexLevelCurrent = -1;
		// Holds IsPass of the latest career level met so far, including those before the selected
		// one; it is updated after each level's unlock check, so during that check it describes an
		// earlier level.
		bool isCareerAllPass4ChapterLast = false;
		// AND of IsPass over every career level in the chapter; it stays true for a chapter with
		// no career levels.
		bool isAllCareerPass = true;
		
		for(int i=0; i<infos.Length; i++){
			LevelInfo temp = infos[i];
			
			if(indexLevelCurrent < 0){
				if(temp.Id == info.Id){
					indexLevelCurrent = i;
				}
			}else{
				LevelInfo last = infos[i-1];
				
				if(last.Belong.Equals(LevelInfo.LevelModeEnum.career.ToString())){
					if(last.IsPass){
						GameSettings.UnlockLevel(temp);
					}
				}else if(last.Belong.Equals(LevelInfo.LevelModeEnum.special.ToString())){
					if(temp.Belong.Equals(LevelInfo.LevelModeEnum.career.ToString())){
						if(isCareerAllPass4ChapterLast){					
							GameSettings.UnlockLevel(temp);
						}
					}else if(temp.Belong.Equals(LevelInfo.LevelModeEnum.special.ToString())){
						//判断前面一个同类特技是否通关
						if(!last.LockedLevel){
							GameSettings.UnlockLevel(temp);
						}
					}
				}
			}
			
			if(temp.Belong.Equals(LevelInfo.LevelModeEnum.career.ToString())){
				isCareerAllPass4ChapterLast = temp.IsPass;
			}
			
			if(isAllCareerPass && temp.Belong.Equals(LevelInfo.LevelModeEnum.career.ToString())){
				isAllCareerPass = isAllCareerPass && temp.IsPass;
			}
		}

		int idChapterNext = -1;
		
		// The next chapter is the following entry of chapterIdList, and only its first level is
		// unlocked; after the last chapter nothing is unlocked here.
		if(isAllCareerPass){
			int indexChapterCurrent = chapterIdList.IndexOf(info.ChapterId);
			int indexChapter = indexChapterCurrent+1;
			
			if(indexChapter < chapterIdList.Count){
				idChapterNext = chapterIdList[indexChapter];
				GameSettings.UnlockLevel(LevelInfoModel.GetChapterArray(idChapterNext)[0]);
			}
		}
		
		// 使游戏进行界面显示下一关 
		int indexItemNext = GameSettings.IndexLevelItem;
		int indexPageNext = GameSettings.IndexLevelPage;
		
		// Moves the stored position on by one. Past a page's end it goes to item 0 of the next
		// page; on the last page it steps back, so the selection stays on the last item.
		indexItemNext++;
		
		if(indexItemNext >= LevelInfoModel.levelPageList[indexPageNext].Count){
			indexPageNext++;
			
			if(indexPageNext < LevelInfoModel.GetLevelPageCount()){
				indexItemNext = 0;
			}else{
				indexPageNext--;
				indexItemNext--;
			}
		}
		
		GameSettings.IndexLevelPage = indexPageNext;
		GameSettings.IndexLevelItem = indexItemNext;

		minUnpassCareerLevel = GetMinUnpassCareerLevel();
	}
	
	/// <summary>
	/// Unlocks every special level of the given chapter and the first level of the chapter after it
	/// in chapterIdList; the break leaves that chapter's loop once its first level is unlocked. An
	/// unlisted chapterId gives IndexOf -1, so the first listed chapter is treated as the next one.
	/// </summary>
	public static void UnlockSpecialLevel(int chapterId)
	{
		int idChapterNext = -1;
		int indexChapterCurrent = chapterIdList.IndexOf(chapterId);
		int indexChapter = indexChapterCurrent + 1;
		
		if(indexChapter < chapterIdList.Count){
			idChapterNext = chapterIdList[indexChapter];
		}

		for(int i=0; i<LevelInfoData.datas.Length; i++){
			for(int j=0; j<LevelInfoData.datas[i].Length; j++){
				LevelInfo info = LevelInfoData.datas[i][j];
				
				if(info.ChapterId == chapterId && info.Belong.Equals(LevelInfo.LevelModeEnum.special.ToString())){
					GameSettings.UnlockLevel(info);
				}else if(info.ChapterId == idChapterNext){
					GameSettings.UnlockLevel(info);
					break;
				}
			}
		}
	}
	
	public static void UnlockSpecialLevelByChapter(int chapterId){
		// Unlike UnlockSpecialLevel, this touches only the given chapter's special levels and
		// unlocks nothing in the next chapter.
		LevelInfo[] infos = LevelInfoModel.GetChapterArray(chapterId);
		
		foreach(LevelInfo info in infos){
			if(info.Belong.Equals(LevelInfo.LevelModeEnum.special.ToString())){
				GameSettings.UnlockLevel(info);					
			}
		}
	}

	public static void UnlockAllLevels(){
		for(int i=0; i<LevelInfoData.datas.Length; i++){
			LevelInfo[] infos = LevelInfoData.datas[i];

			for(int j=0; j<infos.Length; j++){
				// Writes -1 straight to each level's PlayerPrefs lock key rather than going
				// through GameSettings.UnlockLevel, as UnlockAll does.
				PlayerPrefs.SetInt(Constant.GetKeyLevelLocked(infos[j].Id), -1);
			}
		}
	}

	public static void UnlockAll(){
		for(int i=0; i<LevelInfoData.datas.Length; i++){
			for(int j=0; j<LevelInfoData.datas[i].Length; j++){
				GameSettings.UnlockLevel(LevelInfoData.datas[i][j]);
			}
		}
	}
	#endregion
	
	#region 对战关卡
	/// <summary>
	/// 清除对战数据
	/// </summary>
	public static void ClearResultOfBattleLevel(){
		foreach(LevelInfo info in LevelInfoModel.battleLevelList){
			GameSettings.ClearCountLevelWin(info);
			GameSettings.ClearCountLevelLose(info);
			GameSettings.ClearLevelScore(info);
			GameSettings.ClearLevelTime(info);
		}
	}
	#endregion

	#region  取得第一关（新手教学赛车关卡） 
	public static LevelInfo GuideLevel{
		get {
			return guideLevel;
		}
	}
	
	/// <summary>
	/// When non-null, GetSelected returns this instead of the stored page position; PlayLevelGuide
	/// and PlayLevelTest set it.
	/// </summary>
	public static LevelInfo AppointedLevel {
		get {
			return appointedLevel;
		}
		
		set{
			appointedLevel = value;
		}
	}
	#endregion
	
	#region 播放指定关卡 
	/// <summary>
	/// 播放新手引导关
	/// </summary>
	public static string PlayLevelGuide(bool isStartImmediately){
		// Appoints the guide level and builds the player's vehicle from the hero name, the hero
		// head and the guide level's base car. It then starts the race with as many players as the
		// level lists and returns whatever RaceManager.StartLevel returns.
		LevelInfoModel.AppointedLevel = LevelInfoModel.GuideLevel;
		LevelInfo info = LevelInfoModel.GuideLevel;
		
		// 设定玩家汽车的配置 
		VehicleInfo vehicleInfo = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead
			                                          , info.CarInfo.GetBaseCarInfo, null);

		return RaceManager.StartLevel(RaceConfig.GetLevelConfig(info), vehicleInfo, info.PlayerArray.Length, isStartImmediately);
	}
	
	/// <summary>
	/// 玩家解锁第一辆赛车后，进入汽车测试关卡
	/// </summary>
	public static bool PlayLevelTest(){
		// Acts only while at least one car is still locked. It picks a random test level (the int
		// overload of Random.Range excludes the upper bound, so any index from 0 to Count-1), fits
		// it with the car named by GameSettings.TestCarId and appoints it; it does not start the
		// race.
		List<CarInfo> carInfoList = CarInfoModel.GetLockedCarList();

		if(carInfoList.Count > 0) {
			CarInfo carInfo = CarInfoModel.GetCarInfo(GameSettings.TestCarId);
			LevelInfo levelInfo = testLevelList[UnityEngine.Random.Range(0, testLevelList.Count)];

			levelInfo.SetTestCar(carInfo.GetBaseCarInfo);
			LevelInfoModel.AppointedLevel = levelInfo;

			return true;
		} 
		
		Debug.Log("All car is unlocked");
		
		return false;
	}
	
	public static bool IsAssistantGuideLevel(LevelInfo info){
		// True when the level has the same id as the first racing level of the first page.
		return LevelInfoModel.levelPageList[0][0].Id == info.Id;
	}

	public static List<int> ChapterIdList {
		get {
			return chapterIdList;
		}
	}

	public static LevelInfo MinUnpassCareerLevel {
		get {
			return minUnpassCareerLevel;
		}
	}

	public static Dictionary<int, BuyInfo> BuyInfoMap4Battle {
		get {
			return buyInfoMap4Battle;
		}
	}
	#endregion
}
