// The start: PreloadScene to the main menu, saved data across a restart, and the back key on the main menu.
using System;
using System.Collections.Generic;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void StartShowsTapToContinueThenTheMainMenuWithTheTitleBar()
		{
			using (var play = new Play())
			{
				// The counts are stored as strings before the run, and the title bar must then
				// show them unchanged.
				play.Save(new Dictionary<string, object> { { "count_coin", "12345" }, { "count_diamond", "67" } });
				string output = play.Run(null, "frames 30", "show", "click background", "show");
				int tap = output.IndexOf("ViewPreload/labelProgress: 点击屏幕继续");
				int menu = output.IndexOf("ViewPrimary(Clone)/btnOffline/label: 单机闯关");
				// The tap prompt must appear in the output, and the main menu must appear after
				// it. The full output and the errors serve as the failure message.
				Assert.True(tap >= 0 && menu > tap, output + play.Errors);
				Assert.Contains("labelCountCoin: 12345", output);
				Assert.Contains("labelCountDiamond: 67", output);
				Assert.Contains("labelMedal: ", output);
				Assert.DoesNotContain("exception", play.Errors);
			}
		}

		[Fact]
		public void TheFirstLaunchTimeAndTheCoinsSurviveARestart()
		{
			using (var play = new Play())
			{
				play.Run(null, Play.ToMainMenu);
				string first = play.Saved("first_launch_time");
				Assert.False(string.IsNullOrEmpty(first));
				// The coins are overwritten between runs, but first_launch_time is not. Because
				// that value stays the same after the second run, starting again must not rewrite
				// it.
				play.Save(new Dictionary<string, object> { { "count_coin", "4321" } });
				string output = play.Run(null, "frames 30", "click background", "show");
				Assert.Equal(first, play.Saved("first_launch_time"));
				Assert.Contains("labelCountCoin: 4321", output);
			}
		}

		[Fact]
		public void GasRecoveredWhileAwayIsAddedOnceThoughEachScreensTitleBarCountsIt()
		{
			using (var play = new Play())
			{
				// away for two whole recovery periods (100 s each) and half a third
				string left = (new TimeSpan(DateTime.Now.Ticks).TotalSeconds - 250).ToString();
				play.Save(new Dictionary<string, object> { { "guide_finished_one", 1 }, { "guide_finished_simple", 1 },
					{ "count_gas", "5" }, { "gas_recover_time", left } });
				play.FromMainMenu("click btnOffline", "frames 30");
				// 250 seconds holds two full 100 second periods, so the count goes from 5 to 7 and
				// the spare 50 seconds adds nothing. If both the main menu title bar and the level
				// title bar added the gas, the count would be 9.
				Assert.Equal("7", play.Saved("count_gas"));
			}
		}

		[Fact]
		public void BackOnTheMainMenuAsksThenQuitsOrStays()
		{
			using (var play = new Play())
			{
				// Escape opens a dialog with a confirm button. Cancel closes it and leaves the
				// main menu buttons in place.
				string[] stay = Play.Shows(play.FromMainMenu("key Escape down", "key Escape up", "show", "click btnCancel", "show"));
				Assert.Contains("DialogCommon(Clone)/btnConfirm", stay[0]);
				Assert.Contains("btnOffline/label", stay[1]);
				Assert.DoesNotContain("DialogCommon", stay[1]);

				string quit = play.FromMainMenu("show", "key Escape down", "key Escape up", "click btnConfirm", "show");
				// After confirming, only the show taken before Escape still contains btnOffline.
				// The game has quit with exit code 0.
				Assert.Single(Play.Shows(quit), s => s.Contains("btnOffline"));
				Assert.Equal(0, play.ExitCode);
			}
		}
	}
}
