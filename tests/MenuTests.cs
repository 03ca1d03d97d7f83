// The main menu's screens: settings, profile, help/about/feedback, service, sign-in, tasks, gifts, store, assistant,
// the hidden buttons, and back from each. What the device is asked shows in the log as "device: ...".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Drives the main menu's screens for a player made by Player, who is past the start guide and
	/// signed in today, so no guide or sign-in window gets in the way unless a test asks for it.
	/// Each test taps through a screen, takes "show" snapshots and reads saved values with Saved,
	/// often running FromMainMenu again on the same Play to check that a value lasts. Device
	/// requests appear in play.Errors as "device: ..." lines, which the service and hidden-button
	/// tests check. Seconds and DaysAgo write times in the form signin_date_time and
	/// gas_recover_time are saved in.
	/// </summary>
	public class MenuTests
	{
		/// <summary>A player past the start guide, signed in today, with these saved values too.</summary>
		static Play Player(params object[] pairs)
		{
			var play = new Play();
			play.Environment["HOST_VERBOSE"] = "1";
			// signin_date_time at now marks today as signed in.
			var values = new Dictionary<string, object> { { "guide_finished_one", 1 }, { "guide_finished_simple", 1 }, { "signin_date_time", Seconds(DateTime.Now) } };
			// Pairs alternate key and value; later keys replace the defaults above, and an odd
			// count makes pairs[i + 1] throw IndexOutOfRangeException.
			for (int i = 0; i < pairs.Length; i += 2) values[(string)pairs[i]] = pairs[i + 1];
			play.Save(values);
			return play;
		}

		/// <summary>
		/// Seconds count from DateTime's zero point through its ticks, written with the invariant
		/// culture so the decimal mark is always a point.
		/// </summary>
		static string Seconds(DateTime t) { return new TimeSpan(t.Ticks).TotalSeconds.ToString(CultureInfo.InvariantCulture); }

		/// <summary>Days ago, hours away from now's time of day (within 5 minutes of it counts as the same day).</summary>
		static string DaysAgo(int days) { return Seconds(DateTime.Now.Date.AddDays(-days).AddHours(DateTime.Now.Hour < 12 ? 18 : 6)); }

		/// <summary>
		/// Values come back in key order, null for a key never saved.
		/// </summary>
		static string[] Saved(Play play, params string[] keys) { return keys.Select(play.Saved).ToArray(); }

		/// <summary>
		/// Counts whole lines ending with end, unlike LevelTests' Count, which counts matches
		/// anywhere.
		/// </summary>
		static int Count(string show, string end) { return show.Split('\n').Count(l => l.EndsWith(end)); }

		[Fact]
		public void EachSettingSwitchIsSavedAndStillSetAfterARestart()
		{
			using (var play = Player())
			{
				// The tilt is given before the settings open.
				string[] open = { "tilt 0.1 -0.5 -0.8", "frames 30", "click background", "click titleBar/btnSetting" };
				string[] taps = { "click btnMusic", "click btnSound", "click btnControl", "click btnView", "click btnMode" };
				string[] keys = { "music_switch", "sound_switch", "control_way", "drive_view", "fluency_switch" };
				Assert.Contains("ItemSetting(Clone)/btnMusic/label: 背景音乐：", play.Run(null, open.Concat(new[] { "show" }).Concat(taps).ToArray()));
				// One tap each turns music, sound and control to 0 and view and mode to 1.
				Assert.Equal(new[] { "0", "0", "0", "1", "1" }, Saved(play, keys));
				play.Run(null, open.Concat(taps).ToArray()); // each starts as saved: one more tap turns it back
				Assert.Equal(new[] { "1", "1", "1", "0", "0" }, Saved(play, keys));
			}
		}

		[Fact]
		public void ProfileRefusesABadNameCutsALongOneAndSavesNameAndHead()
		{
			using (var play = Player())
			{
				// Builds the steps to type a name, press and release Return, and show.
				Func<string, string[]> name = text => new[] { "click inputName", "type " + text, "key Return down", "key Return up", "show" };
				string[] shows = Play.Shows(play.FromMainMenu(new[] { "click titleBar/btnHero" }.Concat(name("我是共匪")).Concat(name("ABCDEFGHIJ"))
					.Concat(name("小明")).Concat(new[] { "click userHead03", "click ViewOption(Clone)/titleBar/btnBack", "show" }).ToArray()));
				// The first name is refused, so the label keeps Hero.
				Assert.Contains("ItemProfile(Clone)/inputName/label: Hero", shows[0]);
				// A ten-letter name is cut to its first eight.
				Assert.Contains("inputName/label: ABCDEFGH", shows[1]);
				// shows[2], after the third name, isn't checked; shows[3], after back, has the new
				// name in the title bar.
				Assert.Contains("titleBar/labelHeroName: 小明", shows[3]);
				Assert.DoesNotContain("ViewOption", shows[3]);
				Assert.Equal(new[] { "小明", "userHead03" }, Saved(play, "hero_name", "hero_head"));

				// A new run reopens the profile with the saved head checked and the first head
				// not.
				string again = play.FromMainMenu("show", "click titleBar/btnHero", "show");
				Assert.Contains("titleBar/labelHeroName: 小明", again);
				Assert.Contains("userHead03/imgChecked", again);
				Assert.DoesNotContain("userHead01/imgChecked", again);
			}
		}

		[Fact]
		public void ServiceCopiesAndCallsThroughTheDeviceAndSendsToTheFeedbackAndHelpTabsBesideAbout()
		{
			using (var play = Player())
			{
				string[] shows = Play.Shows(play.FromMainMenu(new[] { "click btnService", "click btnQQ", "click btnQQGroup", "show", "click btnTel", "show",
					"click btnService", "click btnFeedback", "show", "click ViewOption(Clone)/titleBar/btnBack", "click btnService", "click btnHelp", "show", "click tab3", "show",
					"click tab2", "show", "click tab3", "click btnUnlockAll", "click btnClearData" }
					// the about tab's hidden hint: quick taps on the logo, ten after the first
					.Concat(Enumerable.Repeat("click imgLogo", 11)).Concat(new[] { "show" }).ToArray()));
				// shows[0] follows both copy taps.
				Assert.Contains("ViewService(Clone)/labelQQCopyed: 已复制到剪贴板", shows[0]);
				Assert.Contains("ViewService(Clone)/labelQQGroupCopyed: 已复制到剪贴板", shows[0]);
				// Each copy and the call go to the device and are logged in play.Errors.
				foreach (string call in new[] { "copyText(******)", "copyText(######)", "callPhone(4000000000)" })
					Assert.Contains("device: com.omp.utils.PluginUtils." + call, play.Errors);
				// After the call tap the service screen has closed.
				Assert.DoesNotContain("ViewService", shows[1]);
				// Feedback opens the options view at its fourth tab, with neither service nor
				// settings shown.
				Assert.Contains("ViewOption(Clone)/tab4/label", shows[2]);
				Assert.DoesNotContain("ViewService", shows[2]);
				Assert.DoesNotContain("ItemSetting", shows[2]);
				// The help tab lists 13 questions.
				Assert.Equal(13, shows[3].Split('\n').Count(l => l.Contains("ItemHelp(Clone)/itemGrid/ItemQA(Clone)/labelQuestion: ")));
				Assert.Contains("ItemAbout(Clone)/labelGameVersion: 游戏版本：1.0.00", shows[4]);
				Assert.Contains("ItemAbout(Clone)/labelTel: 客服电话：4000000000", shows[4]);
				Assert.DoesNotContain("ItemHelp", shows[4]);
				Assert.Contains("ItemAbout(Clone)/labelCopyrightTitle: 版权声明", shows[4]);
				// back to a tab seen before
				Assert.Contains("ItemHelp(Clone)/itemGrid/ItemQA(Clone)/labelQuestion: 1.", shows[5]);
				Assert.DoesNotContain("ItemAbout", shows[5]);
				// the data buttons stay hidden; the title shows the channel (blank from the stand-in device)
				Assert.Contains("nothing active named btnUnlockAll", shows[6]);
				Assert.Contains("nothing active named btnClearData", shows[6]);
				Assert.DoesNotContain("labelCopyrightTitle", shows[6]);
				Assert.Contains("ItemAbout(Clone)/labelGameVersion", shows[6]);
				Assert.Contains("device: com.omp.common.PayManager.getUMengChannelID()", play.Errors);
			}
		}

		[Fact]
		public void SigningInOnANewDayGrantsThatDaysAwardOnceAndAdvancesTheStreak()
		{
			// Signed in yesterday, on a five-day streak.
			using (var play = Player("signin_date_time", DaysAgo(1), "count_signin", 5, "count_signin_continue", 5))
			{
				string[] shows = Play.Shows(play.FromMainMenu("show", "click btnSignIn", "show", "click ViewSignIn(Clone)/btnClose", "show",
					"click btnLoginAward", "click btnSignIn", "show", "click ViewSignIn(Clone)/btnClose"));
				// The award button's badge marks one sign-in waiting; six days already show as
				// got.
				Assert.Contains("btnLoginAward/ItemMarkCorner(Clone)/label: 1", shows[0]);
				Assert.Equal(6, Count(shows[0], "imgGot [img_got]"));
				// the window the menu opened stays, today stamped as got
				Assert.Equal(7, Count(shows[1], "imgGot [img_got]"));
				Assert.Contains("ItemToast(Clone)/label: 获得 钻石 5 个", shows[1]);
				// Once signed in, the badge is gone.
				Assert.DoesNotContain("btnLoginAward/ItemMarkCorner", shows[2]);
				// opened again the same day: all got, nothing to tap
				Assert.Equal(7, Count(shows[3], "imgGot [img_got]"));
				// Reopened the same day, the sign-in button can't be touched.
				Assert.Contains("btnSignIn can't be touched now", shows[3]);
				// Both counters go from 5 to 6.
				Assert.Equal(new[] { "10", "6", "6" }, Saved(play, "count_diamond", "count_signin", "count_signin_continue"));
				// A later run opens no sign-in window, as today is saved.
				Assert.DoesNotContain("ViewSignIn", play.FromMainMenu("show"));
			}
		}

		[Fact]
		public void TheStreakWrapsAfterTheSeventhDayAndStartsAgainAfterAMissedDay()
		{
			// The seventh day was signed yesterday.
			using (var play = Player("signin_date_time", DaysAgo(1), "count_signin", 6, "count_signin_continue", 7))
			{
				play.FromMainMenu("click btnSignIn");
				// count_signin wraps from 6 to 0 while count_signin_continue keeps rising, to 8.
				Assert.Equal(new[] { "0", "8", "6000" }, Saved(play, "count_signin", "count_signin_continue", "count_coin"));
				// Three days ago means a missed day.
				play.Save(new Dictionary<string, object> { { "signin_date_time", DaysAgo(3) }, { "count_signin", 3 } });
				// through the award button, the window closes once signed in
				Assert.DoesNotContain("ViewSignIn", play.FromMainMenu("click ViewSignIn(Clone)/btnClose", "click btnLoginAward", "click btnSignIn", "show"));
				// count_signin goes back to 0, the streak restarts at 1, and the day's award takes
				// coins from 6000 to 7000.
				Assert.Equal(new[] { "0", "1", "7000" }, Saved(play, "count_signin", "count_signin_continue", "count_coin"));
			}
		}

		[Fact]
		public void TheTaskBadgeCountsCompletedTasksAndEachAwardIsGotOnce()
		{
			// Tasks 0 and 1 are completed, none got.
			using (var play = Player("TASK_COMPLETED_0", 1, "TASK_COMPLETED_1", 1))
			{
				string[] shows = Play.Shows(play.FromMainMenu("show", "click btnLicenseExam", "click ItemTask0/btnGet", "click ItemTask0/btnGet",
					"click ItemTask2/btnGet", "show", "click ViewTask(Clone)/btnClose", "show"));
				// The badge counts the two completed tasks.
				Assert.Contains("btnLicenseExam/ItemMarkCorner(Clone)/label: 2", shows[0]);
				Assert.Contains("ItemTask0/labelState: 已完成", shows[1]);
				Assert.Contains("btnLicenseExam/ItemMarkCorner(Clone)/label: 1", shows[2]);
				// Task 0's award is got once despite two taps; task 2 isn't completed, so its tap
				// saves nothing; the badge drops to 1.
				Assert.Equal(new[] { "7000", "1", null }, Saved(play, "count_coin", "TASK_GOT_0", "TASK_GOT_2"));
			}
		}

		[Fact]
		public void EachGiftButtonOpensItsPack()
		{
			using (var play = Player())
			{
				// Buttons and packs pair by index; btnGiftBeginer and btnGiftSmall open packs of
				// the same name.
				string[] buttons = { "btnCharge", "btnGiftSuperPack", "btnGiftRichPack", "btnGiftItemPack", "btnGiftBeginer", "btnGiftAdvanced", "btnGiftDrift", "btnGiftSmall", "btnExchange" };
				string[] packs = { "首充礼包", "超值礼包", "豪华礼包", "道具合辑", "新手礼包", "进阶礼包", "漂移礼包", "新手礼包", "尊贵礼包" };
				// Escape down and up closes each pack before the next button.
				string[] shows = Play.Shows(play.FromMainMenu(buttons.SelectMany(b => new[] { "click " + b, "show", "key Escape down", "key Escape up" }).ToArray()));
				for (int i = 0; i < packs.Length; i++)
					Assert.Equal("ViewGift(Clone)/labelName: " + packs[i], shows[i].Split('\n').Single(l => l.Contains("/labelName: ")).Split("PanelRoot/")[1]);
			}
		}

		[Fact]
		public void ADiamondPackIsBoughtWhenTheDiamondsSufficeRefusedWhenShortAndARealMoneyPackEndsUnpaid()
		{
			using (var play = Player("count_diamond", "100"))
			{
				// The item pack costs 30 diamonds, so 100 leaves 70.
				Assert.Contains("titleBar/labelCountDiamond: 70", play.FromMainMenu("click btnGiftItemPack", "click btnGet", "show"));
				// Each of the three items ends at 11.
				Assert.Equal(new[] { "70", "11", "11", "11" }, Saved(play, "count_diamond", "count_n2o", "count_dash", "count_magnet"));

				play.Save(new Dictionary<string, object> { { "count_diamond", "5" } });
				// With 5 diamonds, confirming the shortage dialog ends in a failed payment, and
				// the super pack's purchase fails too.
				string[] shows = Play.Shows(play.FromMainMenu("click btnGiftItemPack", "click btnGet", "show", "click btnConfirm", "frames 30", "show",
					"click btnConfirm", "click btnGiftSuperPack", "click btnGet", "frames 30", "show"));
				Assert.Contains("DialogCommon(Clone)/content: 钻石不足！", shows[0]);
				Assert.Contains("DialogAlert(Clone)/content: 付费失败，请稍候再试！", shows[1]);
				Assert.Contains("DialogAlert(Clone)/content: 付费失败", shows[2]);
				// Nothing changes and GIFT_GOT_3 stays unset.
				Assert.Equal(new[] { "5", "11", null }, Saved(play, "count_diamond", "count_n2o", "GIFT_GOT_3"));
			}
		}

		[Fact]
		public void TheStoreOpensAtTheTitleBarsTabAndSellsForDiamondsButNotForUnpaidMoney()
		{
			// gas_recover_time is set to now, with 20 gas.
			using (var play = Player("count_diamond", "1000", "count_gas", "20", "gas_recover_time", Seconds(DateTime.Now)))
			{
				// The coin and diamond buttons open the store at different tabs.
				string[] shows = Play.Shows(play.FromMainMenu("click titleBar/btnCoin", "show", "click ViewStore(Clone)/btnClose", "click titleBar/btnDiamond", "show",
					"click btnTabCarPack", "click ItemStoreGoods0/btnBuy", "click btnTabItem", "click ItemStoreGoods0/btnBuy",
					"click btnTabDiamond", "click ItemStoreGoods0/btnBuy", "frames 30", "show"));
				Assert.Contains("ItemStoreGoods0/labelName: 小堆金币", shows[0]);
				Assert.Contains("ItemStoreGoods0/labelName: 小堆钻石", shows[1]);
				Assert.Contains("ItemToast(Clone)/label: 获得 宝马 B6 1 个", shows[2]);
				Assert.DoesNotContain("ViewPrimary(Clone)/btnChangePaint", shows[2]); // a car bought on the menu is no garage there
				Assert.Contains("ItemToast(Clone)/label: 获得 汽油 20 个", shows[2]);
				Assert.Contains("DialogAlert(Clone)/content: 付费失败", shows[2]);
				// After the car pack, the item and the diamond tab's purchase, diamonds go from
				// 1000 to 740, CAR_LOCKED_3 and CAR_LOCKED_7 drop to 0, and gas goes from 20 to
				// 40; the diamond tab's purchase itself fails.
				Assert.Equal(new[] { "740", "0", "0", "40" }, Saved(play, "count_diamond", "CAR_LOCKED_3", "CAR_LOCKED_7", "count_gas"));
			}
		}

		[Fact]
		public void TheAssistantIsUpgradedForCoinsAndRefusedWhenShort()
		{
			using (var play = Player("count_coin", "100000"))
			{
				string[] shows = Play.Shows(play.FromMainMenu("click btnAssistant", "click btnUpgrade", "show", "click titleBar/btnBack", "show"));
				Assert.Contains("ViewAssistantUpgrade(Clone)/labelLevelCurrent: Lv.2", shows[0]);
				// One upgrade takes 400 of 100000 coins, leaving 99600, and raises the assistant
				// to level 2.
				Assert.Contains("titleBar/labelCountCoin: 99600", shows[0]);
				Assert.DoesNotContain("ViewAssistantUpgrade", shows[1]);
				Assert.Equal("2", play.Saved("assistant_level"));

				play.Save(new Dictionary<string, object> { { "count_coin", "100" } });
				// With 100 coins the upgrade is refused and nothing changes.
				Assert.Contains("DialogCommon(Clone)/content: 金币不足！", play.FromMainMenu("click btnAssistant", "click btnUpgrade", "show"));
				Assert.Equal(new[] { "2", "100" }, Saved(play, "assistant_level", "count_coin"));
			}
		}

		[Fact]
		public void TestDriveNoticeCommentMoreGamesAndVideoAreHiddenAndTheExchangePackIsGotOnce()
		{
			using (var play = Player())
			{
				string[] hidden = { "btnTestDirve", "btnNotice", "btnComment", "btnMoreGame", "btnVideo" };
				string output = play.FromMainMenu(hidden.Select(b => "click " + b).Concat(new[] { "click btnExchange", "click btnGet", "show" }).ToArray());
				// Each hidden button's tap is logged as finding nothing active.
				foreach (string button in hidden) Assert.Contains("nothing active named " + button, output);
				// The device is asked for the more-games setting.
				Assert.Contains("device: com.omp.common.PayManager.getSettingMoreGames()", play.Errors);
				// The exchange pack adds diamonds, leaving 25 shown.
				Assert.Contains("titleBar/labelCountDiamond: 25", output);
				Assert.Equal("1", play.Saved("GIFT_GOT_39"));
				// Once got, the exchange button is hidden.
				Assert.Contains("nothing active named btnExchange", play.FromMainMenu("click btnExchange"));
			}
		}

		[Fact]
		public void BackFromEachScreenReturnsToTheMainMenu()
		{
			using (var play = Player())
			{
				// Each screen's button, in the order of the shows taken below.
				string[] screens = { "btnLoginAward", "btnLicenseExam", "btnGiftItemPack", "titleBar/btnCoin", "btnService", "titleBar/btnSetting", "btnAssistant", "titleBar/btnHero" };
				string[] back = { "key Escape down", "key Escape up" };
				// Each screen is opened, closed with Escape and shown; a last Escape on the main
				// menu is shown at shows[screens.Length].
				string[] shows = Play.Shows(play.FromMainMenu(screens.SelectMany(s => new[] { "click " + s }.Concat(back).Concat(new[] { "show" })).Concat(back).Concat(new[] { "show" }).ToArray()));
				foreach (string show in shows.Take(screens.Length))
				{
					Assert.Contains("ViewPrimary(Clone)/btnOffline/label: 单机闯关", show);
					// Every UI Root line must sit under ViewPrimary, so no screen or dialog is
					// left open behind it.
					Assert.DoesNotContain(show.Split('\n'), l => l.StartsWith("UI Root") && !l.StartsWith("UI Root/PanelRoot/ViewPrimary(Clone)/"));
				}
				// Escape on the main menu itself opens a dialog.
				Assert.Contains("DialogCommon(Clone)/content: 嗨~", shows[screens.Length]);
				Assert.DoesNotContain("exception", play.Errors);
			}
		}
	}
}
