// The garage: browse and buy cars, the test drive, paint, upgrade, equip items, and the start of the race.
// Cars of class C: 0 吉普 牧羊人 (owned), 1 丰田 F76 (20 diamonds), 2 雪佛兰 卡美罗 (60000 coins).
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Each test builds its own Play from a save made by New, drives it from the main menu with
	/// command strings, and then checks the screen text captured at each "show" and the values the
	/// game saved.
	/// </summary>
	public class GarageTests
	{
		/// <summary>
		/// Opens the garage from the main menu; the 30 frames run before the next command.
		/// </summary>
		static readonly string[] FromMenu = { "click btnCarSelect", "frames 30" };
		/// <summary>
		/// Reaches the garage from the level side instead: the offline list, level 1-1, then its
		/// choose button.
		/// </summary>
		static readonly string[] FromLevel = { "click btnOffline", "click 1-1 争先恐后（新）", "click btnChoose", "frames 30" };
		/// <summary>
		/// From the level's garage, btnMain goes on to the equip screen, where the start of a race
		/// and the item purchases are tested.
		/// </summary>
		static readonly string[] ToEquip = FromLevel.Concat(new[] { "click btnMain", "frames 30" }).ToArray();

		/// <summary>A save whose guides are done (they are GuideTests'), with these values too.</summary>
		static Play New(Dictionary<string, object> saved = null)
		{
			var play = new Play();
			// Both guide flags are set, so no guide takes over the clicks these tests send.
			var all = new Dictionary<string, object> { { "guide_finished_one", 1 }, { "guide_finished_simple", 1 } };
			// A given value overwrites the default of the same key, so a test could pass 0 for a
			// guide flag to reopen that guide.
			if (saved != null) foreach (var pair in saved) all[pair.Key] = pair.Value;
			play.Save(all);
			return play;
		}

		static string[] Shows(Play play, params string[][] commands)
		{
			// The command arrays are flattened in the order given, so one run can chain a route
			// such as FromMenu with the test's own steps; the returned array has one entry per
			// "show", in order.
			string[] shows = Play.Shows(play.FromMainMenu(commands.SelectMany(c => c).ToArray()));
			// A script exception anywhere in the run fails the test, even when every screen
			// assertion passes.
			Assert.DoesNotContain("exception", play.Errors);
			return shows;
		}

		[Fact]
		public void BrowsingByArrowsAndClassTabsShowsEachCarAndTheChoiceIsSaved()
		{
			using (var play = New())
			{
				// Four captures are expected but three are made: the first car, the next car after
				// btnNext, and the car in the class tab whose index, matching the saved
				// index_car_class, is 3.
				string[] shows = Shows(play, FromMenu, new[] { "show", "click btnNext", "show", "click ItemClassTab(Clone)#3", "show" });
				Assert.Contains("ViewCar(Clone)/labelCarName: 吉普 牧羊人", shows[0]);
				Assert.Contains("progressMaxspeed/labelValue: 220", shows[0]);
				Assert.DoesNotContain("btnBuyCar/", shows[0]);
				Assert.Contains("labelCarName: 丰田 F76", shows[1]);
				Assert.Contains("btnBuyCar/label: 20", shows[1]);
				Assert.Contains("btnBuyCar/icon [item_diamond]", shows[1]);
				Assert.Contains("labelCarName: 布加迪 领航", shows[2]);
				Assert.Equal("3", play.Saved("index_car_class"));
				Assert.Equal("0", play.Saved("index_car_item"));

				// a locked car is not kept: the main menu goes back to the car last driven
				Assert.Contains("labelCarName: 吉普 牧羊人", play.FromMainMenu(FromMenu.Append("show").ToArray()));
				// The class index falls back from 3 to 0 because the 布加迪 shown in class 3 is
				// locked.
				Assert.Equal("0", play.Saved("index_car_class"));
			}
		}

		[Fact]
		public void BuyingWithDiamondsOrCoinsUnlocksTheCarAndSpendsThem()
		{
			using (var play = New(new Dictionary<string, object> { { "count_diamond", "30" }, { "count_coin", "70000" } }))
			{
				// Worked numbers: car 1 costs 20 of the 30 diamonds, which leaves 10; car 2 costs
				// 60000 of the 70000 coins, which leaves 10000.
				string[] shows = Shows(play, FromMenu, new[] { "click btnNext", "click btnBuyCar", "show", "click btnNext", "click btnBuyCar", "show" });
				Assert.Contains("labelCountDiamond: 10", shows[0]);
				Assert.Contains("labelCountCoin: 10000", shows[1]);
				Assert.DoesNotContain("btnBuyCar/", shows[1]);
				// The CAR_LOCKED keys are written as "0" once a car is bought.
				Assert.Equal("0", play.Saved("CAR_LOCKED_1"));
				Assert.Equal("0", play.Saved("CAR_LOCKED_2"));
				Assert.Equal("10", play.Saved("count_diamond"));
				Assert.Equal("10000", play.Saved("count_coin"));
			}
		}

		[Fact]
		public void BuyingWithTooLittleIsRefusedAndTheRealMoneyOfferNeverPays()
		{
			using (var play = New(new Dictionary<string, object> { { "count_diamond", "5" }, { "count_coin", "1000" } }))
			{
				// Car 1 needs 20 diamonds against 5, and car 2 needs 60000 coins against 1000.
				// Confirming the coin shortage leads on to the diamond shortage, and confirming
				// that tries a real-money payment, which fails.
				string[] shows = Shows(play, FromMenu, new[] { "click btnNext", "click btnBuyCar", "show", "click btnCancel",
					"click btnNext", "click btnBuyCar", "show", "click btnConfirm", "frames 30", "show", "click btnConfirm", "frames 60", "show" });
				Assert.Contains("DialogCommon(Clone)/content: 钻石不足！", shows[0]);
				Assert.Contains("DialogCommon(Clone)/content: 金币不足！", shows[1]);
				Assert.Contains("DialogCommon(Clone)/content: 钻石不足！", shows[2]);
				Assert.Contains("DialogAlert(Clone)/content: 付费失败，请稍候再试！", shows[3]);
				// Null means the key was never written: a refused purchase leaves no lock entry at
				// all.
				Assert.Null(play.Saved("CAR_LOCKED_1"));
				Assert.Null(play.Saved("CAR_LOCKED_2"));
				Assert.Equal("5", play.Saved("count_diamond"));
				Assert.Equal("1000", play.Saved("count_coin"));
			}
		}

		[Fact]
		public void TheFreeTestDriveIsUsedAndSavedThenTheTestDriveGiftIsOffered()
		{
			// the test drive shows from the day after the first start
			using (var play = New(new Dictionary<string, object> { { "first_launch_time", "63900000000" }, { "test_car_id", 1 } }))
			{
				// The first capture shows the daily test-drive button, the second the test car,
				// and the third the race begun from the equip screen with that car.
				string[] shows = Shows(play, FromMenu, new[] { "show", "click btnTestDirve", "frames 30", "show", "click btnMain", "frames 30", "click btnStart", "frames 30", "show" });
				Assert.Contains("btnTestDirve/label: 每日试驾", shows[0]);
				// test_car_id 1 selects 丰田 F76, which is shown without a buy button even though it
				// stays locked.
				Assert.Contains("labelCarName: 丰田 F76", shows[1]);
				Assert.DoesNotContain("btnBuyCar/", shows[1]);
				Assert.Contains("RaceUI(Clone)/labelRaceMode: ", shows[2]);
				// Using the free drive clears has_test_chance and stamps the gift time, and that
				// stamp is what turns the button into the gift on the next visit.
				Assert.Equal("0", play.Saved("has_test_chance"));
				Assert.False(string.IsNullOrEmpty(play.Saved("test_drive_gift_time")));
				Assert.Null(play.Saved("CAR_LOCKED_1"));

				string[] after = Play.Shows(play.FromMainMenu(FromMenu.Concat(new[] { "show", "click btnTestDirve", "frames 30", "show" }).ToArray()));
				Assert.Contains("btnTestDirve/label: 试驾礼包", after[0]);
				Assert.Contains("ViewGift(Clone)/labelTitle: 恭喜您，获得[ffffff] 丰田 F76 [-]的试驾礼包！", after[1]);
			}
		}

		[Fact]
		public void AnOwnedPaintIsSavedALockedOneOnlyOnceBoughtWithCoins()
		{
			// 吉普's paints: 0 and 1 owned, 2 for 2000 coins, 3 for 5 diamonds
			using (var play = New(new Dictionary<string, object> { { "count_coin", "5000" } }))
			{
				// Picking owned paint 1 saves it at once. Picking locked paint 3 only shows its
				// price of 5, so the saved index stays at 1.
				string[] shows = Shows(play, FromMenu, new[] { "click btnChangePaint", "frames 30", "click ItemPaint(Clone)#1", "click ItemPaint(Clone)#3", "show", "click btnBack", "frames 10" });
				Assert.Contains("ViewCarPaint(Clone)/btnBuyPaint/label: 5", shows[0]);
				Assert.Equal("1", play.Saved("CAR_PAINT_INDEX_0"));

				// Buying paint 2 for 2000 of the 5000 coins leaves 3000, saves it as the car's
				// paint and clears its lock.
				shows = Shows(play, FromMenu, new[] { "click btnChangePaint", "frames 30", "click ItemPaint(Clone)#2", "show", "click btnBuyPaint", "frames 10", "show" });
				Assert.Contains("ViewCarPaint(Clone)/btnBuyPaint/label: 2000", shows[0]);
				Assert.DoesNotContain("btnBuyPaint", shows[1]);
				Assert.Contains("labelCountCoin: 3000", shows[1]);
				Assert.Equal("2", play.Saved("CAR_PAINT_INDEX_0"));
				Assert.Equal("0", play.Saved("CAR_PAINT_LOCKED_2"));
			}
		}

		[Fact]
		public void EachStatRisesALevelForItsPriceUpToItsMaximum()
		{
			// 吉普 starts at speed 220, crash level 1 (shown 2); a stat's last level is 9
			using (var play = New(new Dictionary<string, object> { { "count_coin", "1000" }, { "count_diamond", "100" }, { "LEVEL_CONTROL_0", 8 } }))
			{
				// Coins fall from 1000 to 500: the speed level costs 250 as labelled, and
				// acceleration takes the other 250. The second control click finds the stat at its
				// maximum and spends nothing.
				string[] shows = Shows(play, FromMenu, new[] { "click btnUpgrade", "frames 30", "show", "click itemMaxspeed/btnUpgrade", "click itemAccele/btnUpgrade",
					"click itemCrash/btnUpgrade", "click itemControl/btnUpgrade", "show", "click itemControl/btnUpgrade", "click btnBack", "frames 30", "show" });
				Assert.Contains("itemMaxspeed/btnUpgrade/label: 250", shows[0]);
				Assert.Contains("itemCrash/btnUpgrade/label: 20", shows[0]);
				// One speed level raises 220 to 223, and the garage view carries that same value.
				Assert.Contains("itemMaxspeed/labelValueCurrent: 223", shows[1]);
				Assert.Contains("itemAccele/labelValueCurrent: 17.3", shows[1]);
				Assert.Contains("itemCrash/labelValueCurrent: 3", shows[1]);
				Assert.Contains("itemControl/btnUpgrade/label: 已满级", shows[1]);
				Assert.Contains("ViewCar(Clone)/progressMaxspeed/labelValue: 223", shows[2]);
				Assert.Equal("1", play.Saved("LEVEL_MAX_SPEED_0"));
				Assert.Equal("1", play.Saved("LEVEL_ACCELE_0"));
				Assert.Equal("2", play.Saved("LEVEL_CRASH_0"));
				Assert.Equal("9", play.Saved("LEVEL_CONTROL_0"));
				Assert.Equal("500", play.Saved("count_coin"));
				Assert.Equal("73", play.Saved("count_diamond"));	// crash 20, the control's last level 7
			}
		}

		[Fact]
		public void AnUpgradeIsRefusedWhenCoinsAreShortAndUpgradeAllTakesDiamonds()
		{
			using (var play = New(new Dictionary<string, object> { { "count_coin", "100" }, { "count_diamond", "1000" } }))
			{
				// 100 coins cannot pay the 250 for a speed level, so the shortage dialog shows and
				// the value stays at 220. Upgrade-all then takes only diamonds.
				string[] shows = Shows(play, FromMenu, new[] { "click btnUpgrade", "frames 30", "click itemMaxspeed/btnUpgrade", "show", "click btnCancel",
					"click btnUpgradeMax", "show" });
				Assert.Contains("DialogCommon(Clone)/content: 金币不足！", shows[0]);
				Assert.Contains("itemMaxspeed/labelValueCurrent: 220", shows[0]);
				Assert.DoesNotContain("btnUpgradeMax", shows[1]);
				foreach (string item in new[] { "itemMaxspeed", "itemAccele", "itemControl", "itemCrash" })
					Assert.Contains(item + "/btnUpgrade/label: 已满级", shows[1]);
				Assert.Equal("9", play.Saved("LEVEL_MAX_SPEED_0"));
				Assert.Equal("100", play.Saved("count_coin"));
				// Only a fall in diamonds is checked, not the exact price of upgrade-all.
				Assert.True(int.Parse(play.Saved("count_diamond")) < 1000);
			}
		}

		[Fact]
		public void EquipBuysEachItemThePackAndUpgradesTheAssistant()
		{
			// N2O 1, dash 2, magnet 1 diamond each (BuyInfoData); the pack 30 diamonds; the assistant's level 2 400 coins
			using (var play = New(new Dictionary<string, object> { { "count_diamond", "100" }, { "count_coin", "1000" } }))
			{
				// Diamonds fall from 100 to 66: 1 + 2 + 1 for the three items and 30 for the pack.
				// The assistant's level 2 costs 400 coins, so 1000 becomes 600.
				string[] shows = Shows(play, ToEquip, new[] { "show", "click ItemEquipment(Clone)/btnBuy#0", "click ItemEquipment(Clone)/btnBuy#1",
					"click ItemEquipment(Clone)/btnBuy#2", "click btnItempack", "frames 10", "show", "click btnGet", "frames 10",
					"click ViewCarEquip(Clone)/btnUpgrade", "frames 30", "click ViewAssistantUpgrade(Clone)/btnUpgrade", "show" });
				Assert.Contains("ItemEquipment(Clone)/labelItemName: 氮气 × 1", shows[0]);
				Assert.Contains("ViewGift(Clone)/labelName: 道具合辑", shows[1]);
				Assert.Contains("ViewAssistantUpgrade(Clone)/labelLevelCurrent: Lv.2", shows[2]);
				Assert.Equal("12", play.Saved("count_n2o"));
				Assert.Equal("12", play.Saved("count_dash"));
				Assert.Equal("12", play.Saved("count_magnet"));
				Assert.Equal("66", play.Saved("count_diamond"));
				Assert.Equal("2", play.Saved("assistant_level"));
				Assert.Equal("600", play.Saved("count_coin"));
			}
		}

		[Fact]
		public void StartOffersALackingItemFirstThenTheLevelsRaceBegins()
		{
			using (var play = New(new Dictionary<string, object> { { "count_diamond", "10" }, { "count_n2o", "0" } }))
			{
				// The item pack gift shows on entering the equip screen. Start then warns that
				// level 1-1 needs N2O, and confirming buys one for a diamond (10 to 9) before the
				// race starts with a nitro count of 1.
				string[] shows = Play.Shows(play.FromMainMenu(ToEquip.Concat(new[] { "show", "click btnClose", "click btnStart", "show", "click btnConfirm", "frames 5", "show" }).ToArray()));
				Assert.Contains("ViewGift(Clone)/labelName: 道具合辑", shows[0]);
				Assert.Contains("DialogCommon(Clone)/content: 本关卡是争先恐后，您的氮气道具少于1个", shows[1]);
				Assert.Contains("RaceUI(Clone)/labelRaceMode: 争先恐后", shows[2]);
				Assert.Contains("RaceUI(Clone)/itemNitro/labelCount: 1", shows[2]);
				Assert.DoesNotContain("ViewCar", shows[2]);
				Assert.Equal("1", play.Saved("count_n2o"));
				Assert.Equal("9", play.Saved("count_diamond"));
				Assert.Equal("0", play.Saved("LEVEL_NEW_1"));	// the level played is no longer new
				// This test calls Play.Shows directly, so errors are checked only for
				// CarController, not for every script exception.
				Assert.DoesNotContain("CarController", play.Errors);
			}
		}

		[Fact]
		public void AWeakCarForAnImpactLevelIsSwappedForTheOwnedImpactCar()
		{
			// 1-3 is an impact race: 丰田 F76's crash 1 is short of 2, 吉普 牧羊人 has it
			using (var play = New(new Dictionary<string, object> { { "LEVEL_LOCKED_3", 0 }, { "CAR_LOCKED_1", 0 }, { "index_car_item", 1 } }))
			{
				// Level 1-3 is unlocked and car 1 is owned and selected. btnMain raises the
				// impact-car suggestion, and confirming it swaps to car 0 and saves that choice.
				string[] shows = Shows(play, new[] { "click btnOffline", "click 1-3 夺命追击（新）", "click btnChoose", "frames 30", "click btnMain", "show", "click btnConfirm", "frames 30", "show" });
				Assert.Contains("DialogCommon(Clone)/content: 本关是[ffff00]撞击赛[-]，建议用您已有的撞击型车辆[ffff00] 吉普 牧羊人 [-]参赛", shows[0]);
				Assert.Contains("labelCarName: 吉普 牧羊人", shows[1]);
				Assert.Contains("ViewCarEquip(Clone)/btnStart/label: 开始比赛", shows[1]);
				Assert.Equal("0", play.Saved("index_car_item"));
			}
		}
	}
}
