// The race, from the garage's start to the finish: the road, the mode's introduction, the countdown, the hero's car
// with the AI cars and traffic, the items, pause, the finish and each race mode the levels use.
// The road is a loop: the hero's car steers itself a little towards the road; a phone held at a slight tilt
// (sensor steering) follows the curve, to the right on a level driven backwards (1-1), to the left otherwise.
// S06's loop (1-3, 1-7, the guide race) is wider and longer: a lap there takes about a minute.
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests
{
	public class RaceTests
	{
		/// <summary>
		/// Each tilt has a length of about 1 g: 0.232² + 0.97² ≈ 0.995.
		/// </summary>
		const string Right = "tilt 0.232 0 -0.97", Left = "tilt -0.232 0 -0.97";
		/// <summary>To steering by tilt (the phone lies flat from the main menu on, so the game knows it has the sensor).</summary>
		const string Sensor = "click btnSwitchInput";

		/// <summary>Guides done, a level of each mode open and each mode's tutorial seen, with these values too.</summary>
		static Play New(params (string, object)[] more)
		{
			var play = new Play();
			var values = new Dictionary<string, object> { { "guide_finished_one", 1 }, { "guide_finished_simple", 1 }, { "guide_finished_simple_level", 1 },
				{ "CHAPTER_LOCKED_193", 0 } };
			foreach (int level in new[] { 3, 4, 7, 13, 14 }) values["LEVEL_LOCKED_" + level] = 0;
			// 0 for every mode below _ID_MAX means each tutorial counts as seen.
			for (int mode = 0; mode < ModeInfoData._ID_MAX; mode++) values["first_race_of_mode_" + mode] = 0;
			// The extra values come last, so a test can undo a default, as the tutorial test does.
			foreach (var (key, value) in more) values[key] = value;
			play.Save(values);
			return play;
		}

		/// <summary>From the main menu to the level's race (its introduction shown), then the commands.</summary>
		static string[] Race(Play play, string level, params string[] commands)
		{
			var start = new List<string> { "tilt 0 0 -1", "click btnOffline", "frames 30" };
			// Second-chapter levels are one page on.
			if (level.StartsWith("2-")) start.AddRange(new[] { "click imgNext", "frames 30" });
			start.AddRange(new[] { "click " + level, "click btnChoose", "frames 20", "click btnMain", "frames 20" });
			// the garage's advice of a better car for a drift: "go on anyway"
			if (level.StartsWith("2-5")) start.Add("click btnCancel");
			start.AddRange(new[] { "click btnStart", "frames 20" });
			return Play.Shows(play.FromMainMenu(start.Concat(commands).ToArray()));
		}

		static string Line(string show, string path)
		{
			// This takes the first line containing the path and returns the text after ": ".
			string line = show.Split('\n').FirstOrDefault(l => l.Contains(path));
			Assert.True(line != null, path + " not shown in\n" + show);
			return line.Substring(line.IndexOf(": ") + 2);
		}

		static double Seconds(string show)
		{
			// The last field, such as "01:02.50", gives 62.5 seconds.
			string time = Line(show, "infoPanel/labelTime0").Split(' ').Last();
			return TimeSpan.ParseExact(time, @"mm\:ss\.ff", null).TotalSeconds;
		}

		/// <summary>The count that a mode's counter shows before its time left.</summary>
		static int Count(string show) { return int.Parse(Line(show, "RaceUI(Clone)/labelRaceLeftTime").Split(' ')[0]); }

		static string Speed(string show) { return string.Join(",", show.Split('\n').Where(l => l.Contains("spriteSpeedNum"))); }

		static string Standings(string show)
		{
			// The labels are sorted, so only which labels show counts, not the order they print
			// in.
			return string.Join(",", show.Split('\n').Where(l => l.Contains("RacerStanding(Clone)/label")).OrderBy(l => l));
		}

		[Fact]
		public void ACareerRaceIntroducesItsModeCountsDownAndTheCarsDriveOff()
		{
			using (var play = New())
			{
				string[] shows = Race(play, "1-1 争先恐后（新）", "show", "click btnSkipTip", "frames 10", "show", "frames 140", "show", "frames 300", "show",
					"click btnCamera");
				Assert.Contains("_RaceModeInfo(Clone)/labelTitle: 争先恐后 —— 保持领先直到终点！", shows[0]);
				Assert.Contains("_RaceModeInfo(Clone)/labelCondition: 到达终点线并获得前 3 名", shows[0]);
				Assert.Contains("labelSkipTip: 跳过提示", shows[0]);
				Assert.Contains("RaceUI(Clone)/spriteCountDown/spriteNum [img_countdown_3]", shows[1]);
				Assert.DoesNotContain("_RaceModeInfo", shows[1]);
				// The standings list the 5 other cars.
				Assert.Equal(5, Standings(shows[1]).Split(',').Length);
				// racing: the time runs, the speed shows, the hero's place among 6, one lap
				Assert.Contains("RaceUI(Clone)/labelRaceTip: 当前名次：", shows[2]);
				Assert.Contains("RaceUI(Clone)/labelPositionTotal: /6", shows[2]);
				Assert.Contains("RaceUI(Clone)/labelLapTotal: 1  圈", shows[2]);
				Assert.Contains("RaceUI(Clone)/spriteSpeedNum2 [num_speed_", shows[2]);
				// The race runs 30 frames to a second: 300 frames add 9 to 11 seconds.
				Assert.InRange(Seconds(shows[2]), 1, 5);
				Assert.InRange(Seconds(shows[3]), Seconds(shows[2]) + 9, Seconds(shows[2]) + 11);
				Assert.NotEqual(Speed(shows[2]), Speed(shows[3]));
				// the cars have moved: the hero has passed the slowest AI car
				Assert.NotEqual(Standings(shows[1]), Standings(shows[3]));
				Assert.NotEqual("6", Line(shows[3], "RaceUI(Clone)/labelPosition:"));
				// the camera button switches the view from overlooking to behind the car, kept for the next race
				Assert.Equal("1", play.Saved("drive_view"));
				Assert.DoesNotContain("exception", play.Errors);
			}
		}

		[Fact]
		public void ItemsFromTheGarageAreUsedFromTheirButtonsAndPropsOnTheRoadArePickedUp()
		{
			using (var play = New(("count_n2o", "2"), ("count_dash", "1"), ("count_magnet", "1")))
			{
				var commands = new List<string> { "click btnSkipTip", "frames 150", "show", "click itemNitro", "click itemSuper", "click itemMagnet", "show" };
				commands.AddRange(new[] { Sensor, Right });
				// This makes 8 shows 100 frames apart, about 27 seconds of steering right.
				for (int i = 0; i < 8; i++) commands.AddRange(new[] { "frames 100", "show" });
				string[] shows = Race(play, "1-1 争先恐后（新）", commands.ToArray());
				Assert.Contains("RaceUI(Clone)/itemNitro/labelCount: 2", shows[0]);
				Assert.Contains("RaceUI(Clone)/itemSuper/labelCount: 1", shows[0]);
				Assert.Contains("RaceUI(Clone)/itemMagnet/labelCount: 1", shows[0]);
				Assert.Contains("RaceUI(Clone)/itemNitro/labelCount: 1", shows[1]);
				Assert.Contains("RaceUI(Clone)/itemSuper/labelCount: 0", shows[1]);
				Assert.Contains("RaceUI(Clone)/itemMagnet/labelCount: 0", shows[1]);
				Assert.Equal("1", play.Saved("count_n2o"));
				Assert.Equal("0", play.Saved("count_dash"));
				Assert.Equal("0", play.Saved("count_magnet"));
				// a box on the road gives the prop shown in the prop slot
				Assert.Contains(shows.Skip(2), show => show.Contains("RaceUI(Clone)/itemProp/spriteItem ["));
				Assert.DoesNotContain("exception", play.Errors);
			}
		}

		[Fact]
		public void AnItemWithNoneLeftAndNoDiamondsToBuyItAsksForMoneyAndHoldsTheRace()
		{
			using (var play = New(("count_n2o", "1"), ("count_diamond", "0")))
			{
				string[] shows = Race(play, "1-1 争先恐后（新）", "click btnSkipTip", "frames 150", "click itemNitro", "frames 200",
					"click itemNitro", "show", "frames 60", "show", "click btnCancel", "frames 60", "show");
				Assert.Contains("DialogCommon(Clone)/content: 钻石不足！", shows[0]);
				// The race is held: the 60 frames between these shows add no time.
				Assert.Equal(Seconds(shows[0]), Seconds(shows[1]));
				Assert.DoesNotContain("DialogCommon", shows[2]);
				// After cancel, the 60 frames add about 2 seconds.
				Assert.True(Seconds(shows[2]) > Seconds(shows[1]) + 1);
				Assert.Contains("RaceUI(Clone)/itemNitro/labelCount: 0", shows[2]);
				Assert.Equal("0", play.Saved("count_n2o"));
				Assert.Equal("0", play.Saved("count_diamond"));
			}
		}

		[Fact]
		public void PauseHoldsTheRaceWhichGoesOnRestartsOrQuitsToTheLevels()
		{
			using (var play = New())
			{
				string[] shows = Race(play, "1-1 争先恐后（新）", "click btnSkipTip", "frames 150", "click btnPause", "show", "frames 60",
					"click btnResume", "show", "frames 30", "show", "click btnPause", "click btnRestart", "show",
					"click btnSkipTip", "frames 150",
					// the paused race's settings: a switch saved, and back to the pause screen, then on with the race
					"click btnPause", "click btnSetting", "show", "click btnSound", "click ViewOption(Clone)/titleBar/btnBack", "show",
					"click btnResume", "frames 30", "show", "click btnPause", "click btnQuit", "frames 30", "show");
				Assert.Contains("ViewPause(Clone)/btnResume/label: 回到比赛", shows[0]);
				Assert.Contains("ViewPause(Clone)/btnRestart/label: 重新比赛", shows[0]);
				Assert.Contains("ViewPause(Clone)/btnQuit/label: 退出比赛", shows[0]);
				Assert.DoesNotContain("RaceUI(Clone)/", shows[0]);
				Assert.DoesNotContain("ViewPause", shows[1]);
				double paused = Seconds(shows[1]);
				// 30 frames after resuming make one second.
				Assert.InRange(Seconds(shows[2]) - paused, 0.9, 1.1);
				// restarted: the introduction again, the time back to 0
				Assert.Contains("_RaceModeInfo(Clone)/labelSkipTip: 跳过提示", shows[3]);
				Assert.Equal(0, Seconds(shows[3]));
				Assert.Contains("ViewOption(Clone)/ItemSetting(Clone)/btnSound/label: 游戏音效：", shows[4]);
				Assert.Equal("0", play.Saved("sound_switch"));
				Assert.Contains("ViewPause(Clone)/btnResume/label: 回到比赛", shows[5]);
				Assert.DoesNotContain("ViewOption", shows[5]);
				Assert.DoesNotContain("ViewPause", shows[6]);
				Assert.True(Seconds(shows[6]) > 0);
				Assert.Contains("ViewLevel(Clone)/labelChapterTitle: 第 1 章　初出江湖", shows[7]);
				Assert.Contains("labelSerialNum: 1-1 争先恐后", shows[7]);
				Assert.DoesNotContain("RaceUI", shows[7]);
				Assert.DoesNotContain("exception", play.Errors);
			}
		}

		[Fact]
		public void AfterItsLapsTheRaceEndsAndTheResultsShowTheSettledStandings()
		{
			using (var play = New())
			{
				// 2400 frames are 80 seconds.
				string[] shows = Race(play, "1-1 争先恐后（新）", Sensor, "click btnSkipTip", Right, "frames 2400", "show");
				string[] lines = shows[0].Split('\n');
				for (int order = 1; order <= 6; order++) Assert.Contains("ItemPlayerResult(Clone)/labelOrder: " + order + ".", shows[0]);
				int hero = Array.FindIndex(lines, l => l.EndsWith("ItemPlayerResult(Clone)/labelName: Hero"));
				// The hero's time is two lines above its name.
				Assert.Matches(@"labelTime: \d\d:\d\d\.\d\d$", lines[hero - 2]);
				Assert.Contains("ViewResult(Clone)/labelCondition: 前 3 名", shows[0]);
				Assert.Matches(@"ViewResult\(Clone\)/labelResult: 第 \d 名", shows[0]);
				Assert.DoesNotContain("RaceUI(Clone)/", shows[0]);
			}
		}

		[Fact]
		public void TheFirstRaceOfAModeTeachesItAndNoMoreTipDropsTheIntroduction()
		{
			using (var play = New(("first_race_of_mode_0", 1)))
			{
				// first_race_of_mode_0 = 1 brings up the tutorial instead of the skip button.
				string[] shows = Race(play, "1-1 争先恐后（新）", "frames 120", "show", "click screen", "show", "click btnNoMoreTip", "frames 10", "show",
					"click btnPause", "click btnRestart", "frames 50", "show");
				Assert.Contains("_RaceTutorial(Clone)/cameraObject/labelCondition: 点击屏幕继续", shows[0]);
				Assert.DoesNotContain("labelSkipTip", shows[0]);
				Assert.DoesNotContain("_RaceTutorial", shows[1]);
				Assert.Contains("_RaceModeInfo(Clone)/labelNoMoreTip: 不再提示", shows[1]);
				// Seeing the tutorial clears the flag.
				Assert.Equal("0", play.Saved("first_race_of_mode_0"));
				Assert.Contains("spriteCountDown/spriteNum [img_countdown_3]", shows[2]);
				// No more tip saves the skip, so the restart goes straight to the countdown.
				Assert.Equal("1", play.Saved("skip_mode_introduce_0"));
				Assert.Contains("spriteCountDown/spriteNum [img_countdown_", shows[3]);
				Assert.DoesNotContain("_RaceModeInfo", shows[3]);
			}
		}

		[Fact]
		public void TheTimeModeCountsDownGainsTimeAtCheckpointsCountsItsLapsAndEndsWhenTimeIsUp()
		{
			using (var play = New())
			{
				// 200 frames are about 6.7 seconds; "tilt 1 0 0" steers to the limit, and its 1700
				// frames are about 57 seconds.
				string[] shows = Race(play, "2-4 分秒必争（新）", Sensor, "click btnSkipTip", Left, "frames 200", "show", "frames 300", "show",
					"frames 1600", "show", "tilt 1 0 0", "frames 1700", "show");
				Assert.Contains("RaceUI(Clone)/labelRaceTip: 剩余时间：", shows[0]);
				Assert.Contains("RaceUI(Clone)/labelLap: 1 /", shows[0]);
				Assert.Contains("RaceUI(Clone)/labelLapTotal: 2  圈", shows[0]);
				TimeSpan left = TimeSpan.ParseExact(Line(shows[0], "labelRaceLeftTime"), @"mm\:ss\.ff", null);
				Assert.InRange(left.TotalSeconds, 18, 24);
				// the first checkpoint gave more time than the 10 seconds driven since
				Assert.True(TimeSpan.ParseExact(Line(shows[1], "labelRaceLeftTime"), @"mm\:ss\.ff", null) > left);
				// the second lap, with its own time
				Assert.Contains("RaceUI(Clone)/labelLap: 2 /", shows[2]);
				Assert.Matches(@"infoPanel/labelTime1: 2   00:\d\d\.\d\d", shows[2]);
				// turning round and round: the time runs out before the finish
				Assert.Contains("ViewResult(Clone)/labelResult: 未到达终点", shows[3]);
				Assert.Contains("ViewResult(Clone)/imgTitle [img_result_lose]", shows[3]);
			}
		}

		[Fact]
		public void TheImpactModeCountsTheCarsWreckedAndEndsAfterItsLap()
		{
			using (var play = New(("count_dash", "3")))
			{
				// Three dashes are saved for the three taps.
				string[] shows = Race(play, "1-3 夺命追击（新）", Sensor, "click btnSkipTip", Left, "frames 150", "click itemSuper", "frames 300", "show",
					"click itemSuper", "frames 300", "click itemSuper", "frames 1900", "show");
				Assert.Contains("RaceUI(Clone)/labelRaceTip: 撞毁车辆：", shows[0]);
				// At least one car is wrecked, with over a minute left.
				Assert.Matches(@"labelRaceLeftTime: [1-9]\d*   01:\d\d\.\d\d", shows[0]);
				Assert.Contains("ViewResult(Clone)/labelCondition: 撞毁 10 辆车", shows[1]);
				Assert.Matches(@"ViewResult\(Clone\)/labelResult: 撞毁 [1-9]\d* 辆车", shows[1]);
			}
		}

		[Fact]
		public void TheCoinModeCountsTheCoinsPickedUpOnTheRoad()
		{
			using (var play = New())
			{
				string[] shows = Race(play, "1-4 百万金币（新）", Sensor, "click btnSkipTip", Right, "frames 450", "show", "frames 1800", "show");
				Assert.Contains("RaceUI(Clone)/labelRaceTip: 捡取金币：", shows[0]);
				Assert.Matches(@"labelRaceLeftTime: [1-9]\d*   01:\d\d\.\d\d", shows[0]);
				Assert.Contains("RaceUI(Clone)/coinNum/objCached/num0 [efx_", shows[0]);
				Assert.Contains("ViewResult(Clone)/labelCondition: 捡取 250 金币", shows[1]);
				int coins = int.Parse(Line(shows[1], "ViewResult(Clone)/labelResult").Split(' ')[1]);
				// The final count is never below the count 450 frames in.
				Assert.True(coins >= Count(shows[0]));
				// won: the road's coins are enough for the level, and the next level opens
				Assert.InRange(coins, 250, 1000);
				// The win opens level 5, which New left locked.
				Assert.Equal("0", play.Saved("LEVEL_LOCKED_5"));
			}
		}

		[Fact]
		public void TheSurvivorModeCountsLivesToTheFinish()
		{
			using (var play = New())
			{
				// 3600 frames are two minutes.
				string[] shows = Race(play, "1-7 逆境求生（新）", Sensor, "click btnSkipTip", Right, "frames 100", "show", "frames 3600", "show");
				Assert.Contains("RaceUI(Clone)/labelRaceTip: 剩余生命：", shows[0]);
				// The race starts with 5 lives.
				Assert.Contains("RaceUI(Clone)/labelRaceLeftTime: 5", shows[0]);
				Assert.Contains("ViewResult(Clone)/labelCondition: 保留 1 生命", shows[1]);
				Assert.Matches(@"ViewResult\(Clone\)/labelResult: 保留 \d 生命", shows[1]);
			}
		}

		[Fact]
		public void TheDriftModeScoresADriftHeldOnTheTurnButton()
		{
			using (var play = New())
			{
				// The turn button held for 90 frames, three seconds, makes a drift before any
				// steering by tilt.
				string[] shows = Race(play, "2-5 极速漂移（新）", "click btnSkipTip", "frames 300", "press btnTurnLeft", "frames 90", "release btnTurnLeft",
					"frames 60", "show", Sensor, Left, "frames 1500", "show");
				Assert.Contains("RaceUI(Clone)/labelRaceTip: 漂移得分：", shows[0]);
				int score = Count(shows[0]);
				Assert.True(score > 0, shows[0]);
				Assert.Contains("ViewResult(Clone)/labelCondition: 漂移 1320 分", shows[1]);
				// The final score is never below the score shown at that first point.
				Assert.True(int.Parse(Line(shows[1], "ViewResult(Clone)/labelResult").Split(' ')[1]) >= score);
			}
		}
	}
}
