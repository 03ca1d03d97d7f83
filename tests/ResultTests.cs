// After a race: the result screen, medals and records, the award (coins, treasure chests), the next level unlocked,
// the after-lose screen, and retry. The race is 1-2 分秒必争 (time mode, 3 rivals, one lap: gold in 70 s, a failure
// when a checkpoint's time runs out); the road (host/Road.cs) is a loop turning one way all along.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	public class ResultTests
	{
		/// <summary>To the start of 1-2 (its label ends with （新） until it is played).</summary>
		static string[] ToRace(string level = "1-2 分秒必争（新）")
		{
			// The default label carries （新） because level 1-2 has not been played in a fresh save;
			// a replay after a first pass has to pass the plain label.
			return new[] { "click btnOffline", "frames 30", "click " + level, "click btnChoose", "frames 20",
				"click btnMain", "frames 20", "click btnStart", "frames 20", "click btnSkipTip", "frames 150" };
		}
		/// <summary>The tilt that holds the car on the loop grows with its speed; after the lap, the result screen, over
		/// which the super gift (real money) is offered: closed.</summary>
		static string[] Win(string level = "1-2 分秒必争（新）")
		{
			// Each tilt is held for a longer stretch as the car speeds up, so a steady tilt would
			// not keep it on the loop for the whole lap.
			return ToRace(level).Concat(new[] { "tilt -0.2 0 -1", "frames 50", "tilt -0.25 0 -1", "frames 80",
				"tilt -0.3 0 -1", "frames 140", "tilt -0.33 0 -1", "frames 290", "tilt -0.35 0 -1", "frames 500", "click ViewGift(Clone)/btnClose" }).ToArray();
		}
		/// <summary>Tilted hard, the car turns about at the start until the first checkpoint's time runs out.</summary>
		static readonly string[] Lose = ToRace().Concat(new[] { "tilt 0.8 0 -1", "frames 1400" }).ToArray();
		/// <summary>
		/// Chests #0 to #2 are the free chests, one for each medal; #3 is the paid chest, so it is
		/// clicked separately where a test needs it.
		/// </summary>
		static readonly string[] Chests = { "click ItemResultAwardTreasure(Clone)#0", "click ItemResultAwardTreasure(Clone)#1", "click ItemResultAwardTreasure(Clone)#2", "frames 30" };

		/// <summary>A save with the guides done and level 1-2 open, its tutorial seen, steering by tilt; and these values.</summary>
		static Play New(params (string, object)[] more)
		{
			var play = new Play();
			var values = new Dictionary<string, object> { { "guide_finished_one", 1 }, { "guide_finished_simple", 1 }, { "LEVEL_LOCKED_2", 0 },
				{ "first_race_of_mode_1", 0 }, { "control_way", 0 }, { "count_diamond", "50" } };
			// Indexer assignment replaces a default with the same key, so callers can override
			// count_diamond or add new keys.
			foreach (var (key, value) in more) values[key] = value;
			play.Save(values);
			return play;
		}

		static string[] Shows(Play play, params string[][] commands)
		{
			// All command lists run as one session from the main menu, and each "show" adds one
			// entry to the result.
			string[] shows = Play.Shows(play.FromMainMenu(commands.SelectMany(c => c).ToArray()));
			Assert.DoesNotContain("exception", play.Errors);
			return shows;
		}

		/// <summary>The texts of the labels whose path ends with name, in the order shown.</summary>
		static string[] Values(string show, string name)
		{
			// The value starts 2 characters after the name, skipping ": ". For example,
			// "x/labelOrder: 1." gives "1.".
			return show.Split('\n').Where(l => l.Contains(name + ": ")).Select(l => l.Substring(l.IndexOf(name + ": ") + name.Length + 2)).ToArray();
		}

		/// <summary>
		/// "1:05.3" gives 65.3. The invariant culture keeps '.' as the decimal point on any machine
		/// locale.
		/// </summary>
		static float Seconds(string time) { string[] p = time.Split(':'); return int.Parse(p[0]) * 60 + float.Parse(p[1], System.Globalization.CultureInfo.InvariantCulture); }

		[Fact]
		public void AWinListsThePlayersInFinishingOrderGivesGoldForTheTimeSavesTheRecordAndGoesOnToTheNextLevel()
		{
			using (var play = New())
			{
				string[] shows = Shows(play, Win(), new[] { "show", "click btnRetry", "frames 60", "show",
					"click btnMain", "frames 20", "click btnStart", "frames 30", "show" });
				Assert.Contains("ViewResult(Clone)/imgTitle [img_result_win]", shows[0]);
				Assert.Equal(new[] { "1.", "2.", "3.", "4." }, Values(shows[0], "labelOrder"));
				string[] names = Values(shows[0], "ItemPlayerResult(Clone)/labelName"), times = Values(shows[0], "ItemPlayerResult(Clone)/labelTime");
				Assert.Equal(4, names.Distinct().Count());
				int hero = System.Array.IndexOf(names, "Hero");
				// Riders who did not finish show "未完成" and have no time, so only finished times
				// are checked for ascending order.
				float[] done = times.Where(t => t != "未完成").Select(Seconds).ToArray();
				Assert.Equal(done.OrderBy(t => t), done);
				// Every row up to and including Hero's must have a time, so no unfinished rival is
				// ranked above Hero.
				Assert.Equal(hero + 1, times.Take(hero + 1).Count(t => t != "未完成"));
				Assert.Equal(new[] { times[hero] }, Values(shows[0], "ViewResult(Clone)/labelResult"));
				Assert.Equal(new[] { "新纪录!!" }, Values(shows[0], "labelRecord"));
				Assert.True(Seconds(times[hero]) < 70);
				// The saved record may differ from the shown time only within a 1-digit precision.
				Assert.Equal(Seconds(times[hero]), float.Parse(play.Saved("LEVEL_RECORD_2"), System.Globalization.CultureInfo.InvariantCulture), 1);
				Assert.Equal("3", play.Saved("LEVEL_MEDAL_2"));
				Assert.Equal("3", play.Saved("count_medal"));
				// a first pass selects the next level: "retry" leads through the garage to 1-3's race
				Assert.Contains("ViewCar(Clone)/btnMain/label: 继续", shows[1]);
				Assert.Contains("_RaceModeInfo(Clone)/labelTitle: 夺命追击", shows[2]);
			}
		}

		[Fact]
		public void TheAwardAddsTheCoinsWithTheAssistantsBonusOpensAChestPerMedalAndThePaidChestForDiamonds()
		{
			using (var play = New(("assistant_level", 2)))
			{
				string[] shows = Shows(play, Win(), new[] { "click btnGetAward", "frames 150", "show" }, Chests,
					new[] { "click ItemResultAwardTreasure(Clone)#3", "frames 30", "show", "click btnMain", "frames 60", "show" });
				Assert.Equal(new[] { "过关奖励", "刷新记录", "捡金币数", "金币加成" }, Values(shows[0], "labelItem"));
				// Only the first three rows (pass, record, picked coins) are taken; the fourth row
				// is the bonus on top of them.
				int[] coins = Values(shows[0], "panCoinList/ItemResultAwardCoin(Clone)/labelCount").Take(3).Select(int.Parse).ToArray();
				Assert.Equal(500, coins[0]);
				Assert.Equal(250, coins[1]);
				// With assistant_level 2 the total is expected to be 10% more than the three rows.
				// For example, 500+250+40=790 gives 869. Math.Round rounds a .5 to the even
				// integer.
				int award = (int)System.Math.Round(coins.Sum() * 1.1);
				Assert.Equal(new[] { award.ToString() }, Values(shows[0], "labelCoin"));
				Assert.Equal(3, Regex.Matches(shows[0], "ViewResultAfterWin\\(Clone\\)/imgMedal\\d \\[ico_medal\\]").Count);
				// what the four chests gave is added to what was saved (1 of each item, 5000 coins, 50 diamonds less 2 for the paid chest)
				string[] got = Values(shows[1], "labelItemGet");
				Assert.Equal(4, got.Length);
				// Diamonds start at 48: the 50 saved by New less 2 for the paid chest.
				var start = new Dictionary<string, (string, int)> { { "金币", ("count_coin", 5000 + award) }, { "钻石", ("count_diamond", 48) },
					{ "氮气", ("count_n2o", 1) }, { "冲刺", ("count_dash", 1) }, { "磁铁", ("count_magnet", 1) } };
				foreach (var item in start)
				{
					// Each line reads like "金币 ×300". The sums of all lines naming this item are
					// added up.
					int sum = got.Select(g => Regex.Match(g, "^(.+) ×(\\d+)$")).Where(m => m.Groups[1].Value == item.Key).Sum(m => int.Parse(m.Groups[2].Value));
					// An item that was never saved falls back to its start value, so it passes
					// only if no chest gave it.
					Assert.Equal((item.Value.Item2 + sum).ToString(), play.Saved(item.Value.Item1) ?? item.Value.Item2.ToString());
				}
				// the gold medals completed the task of three medals in a race: the main menu counts it
				Assert.Equal("1", play.Saved("TASK_COMPLETED_1"));
				Assert.Contains("btnLicenseExam/ItemMarkCorner(Clone)/label: 1", shows[2]);
				Assert.Contains("titleBar/labelCountCoin: " + play.Saved("count_coin"), shows[2]);
			}
		}

		[Fact]
		public void AFirstPassUnlocksTheNextLevelWhichTheLevelScreenOffersOnceTheFreeChestsAreOpened()
		{
			using (var play = New(("count_diamond", "1")))
			{
				string[] shows = Shows(play, Win(), new[] { "click btnGetAward", "frames 150", "key Escape down", "key Escape up", "frames 30", "show",
					"click ItemResultAwardTreasure(Clone)#3", "show", "click btnCancel" }, Chests,
					new[] { "show", "key Escape down", "key Escape up", "frames 60", "show", "click 1-3 夺命追击（新）", "click btnChoose", "frames 30", "show" });
				// the back key waits for the chests of the medals won, then goes back to the levels
				Assert.Contains("ViewResultAfterWin(Clone)/labelTitle: 领取奖励", shows[0]);
				// the paid chest is refused short of diamonds (the dialog offers them for real money): closed, no diamond taken
				Assert.Contains("钻石不足！", shows[1]);
				Assert.Contains("ItemResultAwardTreasure(Clone)/imgItem [item_treasure_sp]", shows[2]);
				// "钻石 ×" is 4 characters long, so the count starts at index 4.
				int won = Values(shows[2], "labelItemGet").Where(g => g.StartsWith("钻石 ×")).Sum(g => int.Parse(g.Substring(4)));
				// The single starting diamond is untouched, because the refused chest took
				// nothing.
				Assert.Equal((1 + won).ToString(), play.Saved("count_diamond"));
				Assert.DoesNotContain("ViewResultAfterWin", shows[3]);
				Assert.Contains("labelSerialNum: 1-3 夺命追击（新）", shows[3]);
				Assert.Equal("1", play.Saved("LEVEL_FIRST_PASS_2"));
				Assert.Equal("0", play.Saved("LEVEL_LOCKED_3"));
				Assert.Equal("2", play.Saved("max_race_level_passed"));
				// the next level opens in the garage, ready to race
				Assert.Contains("ViewCar(Clone)/btnMain/label: 继续", shows[4]);
			}
		}

		[Fact]
		public void ALossUnlocksNothingAndOffersItemsForDiamondsWhileRealMoneyEndsUnpaidThenRetries()
		{
			// the super gift's car owned: the after-lose screen comes in its place
			using (var play = New(("CAR_LOCKED_9", 0)))
			{
				// Item 03 costs 30 of the 50 diamonds, leaving 20. Item 01 costs 106, which is
				// more than that.
				string[] shows = Shows(play, Lose, new[] { "show", "click mask", "click btnItem03", "frames 10", "show", "click btnItem01", "show",
					"click btnConfirm", "frames 30", "show", "click btnConfirm", "click btnClose", "click btnRetry", "frames 60",
					"click btnMain", "frames 20", "click btnStart", "frames 30", "show" });
				Assert.Contains("ViewResult(Clone)/imgTitle [img_result_lose]", shows[0]);
				Assert.Contains("ViewResult(Clone)/labelResult: 未到达终点", shows[0]);
				Assert.Equal("未完成", Values(shows[0], "labelTime").Last());
				Assert.Equal("Hero", Values(shows[0], "ItemPlayerResult(Clone)/labelName").Last());
				Assert.Equal(new[] { "30", "450", "106" }, Values(shows[0], "labelPrice"));
				// A loss writes none of these keys, though the play count below is still kept.
				foreach (string key in new[] { "LEVEL_MEDAL_2", "LEVEL_FIRST_PASS_2", "LEVEL_LOCKED_3", "LEVEL_RECORD_2", "count_medal" })
					Assert.Null(play.Saved(key));
				Assert.Equal("1", play.Saved("LEVEL_PLAY_COUNT_2"));
				// the item pack for 30 diamonds
				Assert.Contains("ItemToast(Clone)/label: 获得 氮气 10 个", shows[1]);
				Assert.Equal("20", play.Saved("count_diamond"));
				Assert.Equal("11", play.Saved("count_n2o"));
				// the full upgrade for 106 diamonds: short of them, the diamonds offered for real money, which ends unpaid
				Assert.Contains("DialogCommon(Clone)/content: 钻石不足！", shows[2]);
				Assert.Contains("DialogAlert(Clone)/content: 付费失败，请稍候再试！", shows[3]);
				Assert.Equal("20", play.Saved("count_diamond"));
				Assert.Null(play.Saved("LEVEL_MAX_SPEED_0"));
				Assert.Contains("_RaceModeInfo(Clone)/labelTitle: 分秒必争", shows[4]);
			}
		}

		[Fact]
		public void AReplayKeepsTheBetterRecordAndTheMedalsUnlocksNothingAndGivesTheOldMedalsChestsInCoins()
		{
			// A 20 s record is far below any lap this run drives, so the old record must stand.
			using (var play = New(("LEVEL_RECORD_2", 20.0), ("LEVEL_MEDAL_2", 3), ("count_medal", 3), ("LEVEL_FIRST_PASS_2", 1)))
			{
				// The first pass is already saved, so the level's label no longer ends with （新）.
				string[] shows = Shows(play, Win("1-2 分秒必争"), new[] { "show", "click btnGetAward", "frames 150", "show" }, Chests, new[] { "show" });
				Assert.Contains("ViewResult(Clone)/imgTitle [img_result_win]", shows[0]);
				Assert.Empty(Values(shows[0], "labelRecord"));
				Assert.Equal("20", play.Saved("LEVEL_RECORD_2"));
				Assert.Equal("3", play.Saved("count_medal"));
				Assert.Null(play.Saved("LEVEL_LOCKED_3"));
				Assert.DoesNotContain("刷新记录", shows[1]);
				// each chest of a medal won before holds the level's coins
				Assert.Equal(3, Values(shows[2], "labelItemGet").Count(g => g.StartsWith("金币 ×")));
			}
		}
	}
}
