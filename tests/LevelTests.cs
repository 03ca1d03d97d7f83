// Career levels: the level screen's chapters, levels, medals and locks, paging, unlocking chapters with diamonds,
// a level's detail, and on to the garage or back to the main menu.
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Drives the level screen from the main menu, with Saves seeding medals, locks, pages and
	/// diamonds, then reads the "show" snapshots. Level cuts one level's lines out of a snapshot,
	/// so medal and lock checks can't match a neighbouring level; Count then counts a marker within
	/// those lines. Some tests run FromMainMenu twice on one Play to check what the first run
	/// saved, such as the page to reopen at. Later Save calls add keys to the earlier values.
	/// </summary>
	public class LevelTests
	{
		/// <summary>The start talk and the level screen's guide done, so the level screen opens as it is.</summary>
		static Dictionary<string, object> Saves(params (string, object)[] more)
		{
			// Both guide keys are always set so no guide covers the screen; the callers' pairs are
			// laid over them.
			var values = new Dictionary<string, object> { { "guide_finished_one", 1 }, { "guide_finished_simple_level", 1 } };
			// A later pair with the same key overwrites the earlier value.
			foreach (var (key, value) in more) values[key] = value;
			return values;
		}

		/// <summary>One level's lines on the level screen: its medals and lock come before its label.</summary>
		static string Level(string show, string label)
		{
			string[] lines = show.Split('\n');
			// The level's block ends at its serial-number label line; as EndsWith is used, a label
			// carrying the "（新）" mark only matches when given with it.
			int end = System.Array.FindIndex(lines, l => l.EndsWith("labelSerialNum: " + label));
			Assert.True(end >= 0, label + " not shown in\n" + show);
			// Searching backward from end, the nearest line with backgroundMain or
			// /labelChapterTitle bounds the block; if none is found start is -1 and the block
			// begins at the first line.
			int start = System.Array.FindLastIndex(lines, end, l => l.Contains("backgroundMain") || l.Contains("/labelChapterTitle"));
			return string.Join("\n", lines.Skip(start + 1).Take(end - start));
		}

		/// <summary>
		/// Splitting on part gives one more piece than there are non-overlapping matches, e.g.
		/// "x/y/z" split on "/" gives 3 pieces, count 2.
		/// </summary>
		static int Count(string text, string part) { return text.Split(part).Length - 1; }

		[Fact]
		public void LevelScreenShowsMedalsAndLocksAndPagesBetweenChaptersSavingThePage()
		{
			using (var play = new Play())
			{
				// LEVEL_MEDAL_1 at 2 gives 1-1 two medals and one empty slot; LEVEL_LOCKED_2 at 0
				// opens 1-2, which has no medals, while 1-3 keeps its lock.
				play.Save(Saves(("LEVEL_MEDAL_1", 2), ("LEVEL_LOCKED_2", 0)));
				string[] shows = Play.Shows(play.FromMainMenu("click btnOffline", "frames 30", "show",
					"click imgNext", "frames 30", "click btnClose", "show"));
				Assert.Contains("ViewLevel(Clone)/labelChapterTitle: 第 1 章　初出江湖", shows[0]);
				string won = Level(shows[0], "1-1 争先恐后");
				Assert.Equal(2, Count(won, "/imgMedal [ico_medal]"));
				Assert.Equal(1, Count(won, "/background [ico_medal_none]"));
				Assert.DoesNotContain("img_lock", won);
				Assert.DoesNotContain("medal", Level(shows[0], "1-2 分秒必争（新）"));
				Assert.Contains("panMask [img_lock]", Level(shows[0], "1-3 夺命追击"));
				// Chapter 2's lock panel offers a diamond price of 30 beside passing the previous
				// chapter.
				Assert.Contains("panLock/labelDesc: [ffcc00]上一章通关[-] 或者 [ffcc00]用钻石解锁[-]", shows[0]);
				Assert.Contains("panLock/btnBuyChapter/label: 30", shows[0]);
				Assert.Contains("labelChapterTitle: 第 2 章　声名鹊起", shows[1]);
				// Paging to chapter 2 and closing saves page index 1.
				Assert.Equal("1", play.Saved("index_level_page"));
				Assert.DoesNotContain("exception", play.Errors);

				// The next run reopens at the saved page; paging back saves 0.
				shows = Play.Shows(play.FromMainMenu("click btnOffline", "frames 30", "click btnClose", "show", "click imgPrev", "frames 30", "show"));
				Assert.Contains("labelChapterTitle: 第 2 章　声名鹊起", shows[0]);
				Assert.Contains("labelChapterTitle: 第 1 章　初出江湖", shows[1]);
				Assert.Equal("0", play.Saved("index_level_page"));
			}
		}

		[Fact]
		public void TheGiftChapterOpensForItsDiamonds()
		{
			using (var play = new Play())
			{
				// 100 diamonds cover chapter 2's price of 30, leaving 70.
				play.Save(Saves(("count_diamond", "100")));
				string[] shows = Play.Shows(play.FromMainMenu("click btnOffline", "frames 30", "click imgNext", "frames 30", "show", "click btnGet", "frames 20", "show"));
				Assert.Contains("ViewGift(Clone)/panItem/ItemGift(Clone)/labelItemName: 解锁第2章节", shows[0]);
				Assert.Contains("DialogAlert(Clone)/content: 您已成功解锁[ffff00] 第 2 章　声名鹊起 [-]", shows[1]);
				Assert.Contains("labelSerialNum: 2-1 极速漂移（新）", shows[1]);
				Assert.DoesNotContain("img_lock", Level(shows[1], "2-1 极速漂移（新）"));
				Assert.Contains("titleBar/labelCountDiamond: 70", shows[1]);
				Assert.Equal("70", play.Saved("count_diamond"));
				// The unlock is saved as CHAPTER_LOCKED_193 at 0.
				Assert.Equal("0", play.Saved("CHAPTER_LOCKED_193"));
			}
		}

		[Fact]
		public void TooFewDiamondsRefuseTheChapterAndTheOfferedPaymentEndsUnpaid()
		{
			using (var play = new Play())
			{
				// 5 diamonds are short of the 30 the chapter costs.
				play.Save(Saves(("count_diamond", "5")));
				string[] shows = Play.Shows(play.FromMainMenu("click btnOffline", "frames 30", "click imgNext", "frames 30",
					"click btnGet", "frames 20", "show", "click btnConfirm", "frames 40", "show"));
				Assert.Contains("DialogCommon(Clone)/content: 钻石不足！", shows[0]);
				// Confirming the shortage dialog leads to a payment that fails, and the chapter,
				// the diamonds and the lock key stay as they were.
				Assert.Contains("DialogAlert(Clone)/content: 付费失败，请稍候再试！", shows[1]);
				Assert.Contains("panMask [img_lock]", Level(shows[1], "2-1 极速漂移"));
				Assert.Contains("titleBar/labelCountDiamond: 5", shows[1]);
				Assert.Equal("5", play.Saved("count_diamond"));
				Assert.Null(play.Saved("CHAPTER_LOCKED_193"));
				Assert.DoesNotContain("exception", play.Errors);
			}
		}

		[Fact]
		public void ALaterChapterWaitsForTheGiftChapterThenIsBoughtDirectly()
		{
			using (var play = new Play())
			{
				// Page 3 opens on chapter 3 while chapter 2 is still locked.
				play.Save(Saves(("count_diamond", "100"), ("index_level_page", 3)));
				string show = play.FromMainMenu("click btnOffline", "frames 30", "click btnLockChapter", "frames 20", "show");
				Assert.Contains("labelChapterTitle: 第 3 章　公路宿敌", show);
				// Without chapter 2 open, the lock text ends after the previous-chapter condition
				// and no price of 40 shows; tapping the lock spends nothing.
				Assert.Contains("panLock/labelDesc: [ffcc00]上一章通关[-]\n", show);
				Assert.DoesNotContain("btnBuyChapter/label: 40", show);
				Assert.Equal("100", play.Saved("count_diamond"));
				Assert.Null(play.Saved("CHAPTER_LOCKED_194"));

				// This Save adds to the earlier values, so count_diamond is still 100, as the 60
				// below shows; with chapter 2 open and GIFT_GOT_34 set, chapter 3 offers its
				// direct price.
				play.Save(new Dictionary<string, object> { { "CHAPTER_LOCKED_193", 0 }, { "GIFT_GOT_34", 1 } });
				string[] shows = Play.Shows(play.FromMainMenu("click btnOffline", "frames 30", "show", "click btnBuyChapter", "frames 20", "show"));
				Assert.Contains("panLock/btnBuyChapter/label: 40", shows[0]);
				Assert.Contains("DialogAlert(Clone)/content: 您已成功解锁[ffff00] 第 3 章　公路宿敌 [-]", shows[1]);
				Assert.Contains("labelSerialNum: 3-1 百万金币（新）", shows[1]);
				// 100 minus the price of 40 leaves 60.
				Assert.Equal("60", play.Saved("count_diamond"));
				Assert.Equal("0", play.Saved("CHAPTER_LOCKED_194"));
				Assert.DoesNotContain("exception", play.Errors);
			}
		}

		[Fact]
		public void TappingALevelShowsItsDetailButALockedLevelStaysShut()
		{
			using (var play = new Play())
			{
				// 1-2 is opened, 1-3 stays locked.
				play.Save(Saves(("LEVEL_LOCKED_2", 0)));
				string[] shows = Play.Shows(play.FromMainMenu("click btnOffline", "frames 30", "click 1-3 夺命追击", "frames 20", "show",
					"click 1-2 分秒必争（新）", "frames 20", "show"));
				// Tapping the locked 1-3 opens no detail.
				Assert.DoesNotContain("ViewLevelDetail", shows[0]);
				// Only the detail view's lines are kept, so labels elsewhere on the level screen
				// can't satisfy the checks.
				string detail = string.Join("\n", shows[1].Split('\n').Where(l => l.Contains("ViewLevelDetail(Clone)/")));
				Assert.Contains("labelChapter: 第 1 章　初出江湖 1-2", detail);
				Assert.Contains("labelMap: 内蒙雪山山路", detail);
				Assert.Contains("labelDirectionAndRound: 正向行驶、1圈", detail);
				Assert.Contains("labelMode: 分秒必争", detail);
				Assert.Contains("labelModeDesc: （在总时间 (01:30.00) 耗尽前到达终点）", detail);
				Assert.Contains("itemStarList/imgStar1 [ico_star]", detail);
				// A level with no medals shows only the first star.
				Assert.DoesNotContain("imgStar2", detail);
				foreach (string award in new[] { "labelCondition: 01:10.00 内到达", "labelAward: ×500", "labelAward: ×350", "labelAward: ×250", "labelCondition: 刷新记录" })
					Assert.Contains(award, detail);
				// The tapped level's index, 1 for 1-2, is saved.
				Assert.Equal("1", play.Saved("index_level_item"));
				Assert.DoesNotContain("exception", play.Errors);
			}
		}

		[Fact]
		public void BackLeadsFromTheDetailToTheLevelsAndTheMenuAndContinueToTheGarage()
		{
			using (var play = new Play())
			{
				// guide_finished_simple_car keeps the garage guide off the last show.
				play.Save(Saves(("LEVEL_LOCKED_2", 0), ("guide_finished_simple_car", 1)));
				// The first back closes the detail, the second leaves the level screen, then 1-2
				// is chosen.
				string[] shows = Play.Shows(play.FromMainMenu("click btnOffline", "frames 30", "click 1-1 争先恐后（新）", "frames 20",
					"click btnBack", "frames 20", "show", "click btnBack", "frames 20", "show",
					"click btnOffline", "frames 30", "click 1-2 分秒必争（新）", "frames 20", "click btnChoose", "frames 30", "show"));
				Assert.DoesNotContain("ViewLevelDetail", shows[0]);
				Assert.Contains("ViewLevel(Clone)/labelChapterTitle", shows[0]);
				Assert.Contains("ViewPrimary(Clone)/btnOffline/label: 单机闯关", shows[1]);
				Assert.DoesNotContain("ViewLevel", shows[1]);
				Assert.Contains("ViewCar(Clone)/labelCarRecommend: 推荐车辆：吉普 牧羊人", shows[2]);
				Assert.DoesNotContain("ViewLevel", shows[2]);
				// The saved page and item are those of the last chosen level, 1-2 on the first
				// page.
				Assert.Equal("0", play.Saved("index_level_page"));
				Assert.Equal("1", play.Saved("index_level_item"));
				Assert.DoesNotContain("exception", play.Errors);
			}
		}
	}
}
