// The new player's guides: the start talk into the guide race and its tutorial, the simple guides of the result after
// the win, the main menu, the level screen, the garage and the equip screen, each shown once, followed or skipped,
// and saved as done. The guide race's road (S06) is a wide loop that its car follows by itself.
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Drives the new-player guides through Play sessions. Each test seeds saved values, then runs
	/// a script from the main menu: clicks, frame waits, a tilt, and "show" snapshots of the UI
	/// tree. It then checks the snapshots, the saved values and the error log. ToGuideRace and
	/// ToNitro are script prefixes that run in that order, since ToNitro's steps pick up where the
	/// guide race's start leaves off. StartDone marks the start guide done, so the simple-guide
	/// tests begin on the plain menu. Each test owns one Play, disposed by its using block.
	/// </summary>
	public class GuideTests
	{
		/// <summary>
		/// Tests that add keys copy it through new Dictionary(StartDone) first, so adding keys
		/// leaves the shared static as it is.
		/// </summary>
		static readonly Dictionary<string, object> StartDone = new Dictionary<string, object> { { "guide_finished_one", 1 } };

		/// <summary>From the start talk into the guide race, through its mode's talk, to the start (the car driving).</summary>
		static readonly string[] ToGuideRace = { "frames 60", "show", "click objMask", "frames 60", "click objMask", "frames 60", "click objMask", "frames 160",
			"show", "click screen", "show", "click btnSkipTip", "frames 300", "show" };
		/// <summary>The guide race's tutorial up to its items: turning, the camera, the nitro.</summary>
		static readonly string[] ToNitro = { "click screen", "frames 60", "show", "click screen", "show", "click turnLeftCollider", "frames 330", "show",
			"click btnSelectorCamera", "frames 200", "show" };

		[Fact]
		public void GuideRaceTutorialShowsItsStepsInOrderEachWaitingAndSkipEndsItForGood()
		{
			using (var play = new Play())
			{
				// a tilt given (the phone has the sensor): the input and gravity steps follow the items' steps
				string[] shows = Play.Shows(play.FromMainMenu(new[] { "tilt 0 0 -1" }.Concat(ToGuideRace).Concat(ToNitro).Concat(new[] {
					"click btnSelectorProp", "frames 100", "show", "frames 200", "show", "click btnSelectorProp", "frames 100", "show", "frames 150", "show",
					"click btnSelectorProp", "frames 200", "show", "frames 100", "show", "click btnSelectorInput", "frames 30", "show", "click btnSwitchInput", "frames 10", "show",
					"click btnSkip", "show", "click btnConfirm", "frames 60", "show" }).ToArray()));
				// ToGuideRace yields shows 0 to 3 and ToNitro shows 4 to 7, so the extra steps
				// give shows 8 to 17; shows[0] is the start talk after the first 60 frames.
				Assert.Contains("ViewGuidStart(Clone)/panelRole/objRoleLeft/writerRoleLeft/label: 苏小雅：段哥哥", shows[0]);
				// each step waits: the magnet for 1400 m driven, the super and the input for their time, the gravity for sensor steering
				string[] steps = { null, "今天咱们比的是争先恐后", null, "自动加速", "点击左右键控制车辆方向", "点击左右键控制车辆方向", "视角切换键", "点击氮气道具",
					null, "点击磁铁道具", null, "点击冲刺道具", null, "重力感应[-]的驾驶方式", null, "左右倾斜设备控制车辆方向" };
				// Index i pairs steps[i] with shows[i]. A null means that show holds no tutorial
				// at all; otherwise the checked part starts 80 characters before the text, so a
				// tutorial camera path must appear from there on. Missing text makes IndexOf give
				// -1 and Substring(-81) throw, failing the test; so does text in the first 80
				// characters. For example, steps[2] is null, so shows[2], taken after the screen
				// tap, must hold no _RaceTutorial line.
				for (int i = 1; i < steps.Length; i++)
					if (steps[i] == null) Assert.DoesNotContain("_RaceTutorial", shows[i]);
					else Assert.Contains("_RaceTutorial(Clone)/cameraObject/", shows[i].Substring(shows[i].IndexOf(steps[i]) - 80));
				// shows[16] follows the skip tap: skipping asks first.
				Assert.Contains("DialogCommon(Clone)/content: 确定要跳过全部新手教学吗？", shows[16]);
				// shows[17], after confirming and 60 frames, is back on the main menu.
				Assert.Contains("ViewPrimary(Clone)/btnOffline", shows[17]);
				// Confirming the skip saves the start guide as done and first_race_of_mode_0 as 0.
				Assert.Equal("1", play.Saved("guide_finished_one"));
				Assert.Equal("0", play.Saved("first_race_of_mode_0"));
				Assert.DoesNotContain("exception", play.Errors);

				// A second run on the same Play starts from the saved state; "Guid" matches
				// ViewGuidStart and ViewGuide alike, so no guide of either kind may show.
				Assert.DoesNotContain("Guid", play.FromMainMenu("frames 60", "show"));
			}
		}

		[Fact]
		public void GuideRaceWonEndsWithATalkThenTheResultGuidePointsAtTheChestAndTheLevelGuideFollows()
		{
			using (var play = new Play())
			{
				// the nitro, the magnet (at 1400 m) and the super taken, to the finish: the three medals' chests, each pointed at
				string[] shows = Play.Shows(play.FromMainMenu(ToGuideRace.Concat(ToNitro).Concat(new[] { "click btnSelectorProp", "frames 330", "click btnSelectorProp",
					"frames 250", "click btnSelectorProp" }).Concat(new[] { "frames 1300", "show", "click objMask", "frames 200", "click btnGetAward", "frames 100", "show",
						"click ItemGuide(Clone)", "frames 30", "click ItemGuide(Clone)", "frames 30", "click ItemGuide(Clone)", "frames 100", "show", "click btnContinue", "frames 60", "show" }).ToArray()));
				// The two prefixes fill shows 0 to 7, and the three prop taps and 1300 frames to
				// the finish take no show, so shows[8] is the end talk.
				Assert.Contains("ViewGuidEnd(Clone)/panelRole/objRoleLeft/writerRoleLeft/label: 这样的地下赛车比赛", shows[8]);
				Assert.Contains("ViewResultAfterWin(Clone)/panTreasure/ItemGuide(Clone)/labelTip: 点击宝箱", shows[9]);
				// After three taps on the pointer, shows[10] holds no guide view and the result
				// guide is saved as done.
				Assert.DoesNotContain("ViewGuide(Clone)", shows[10]);
				Assert.Equal("1", play.Saved("guide_finished_simple_result_win"));
				// shows[11], after continue, is the level screen with its guide's talk already
				// open.
				Assert.Contains("ViewLevel(Clone)/panelRoot/ViewGuide(Clone)/ItemAssistant(Clone)/labelChat: 刚才的比赛您表现很精彩", shows[11]);
				Assert.DoesNotContain("exception", play.Errors);
			}
		}

		[Fact]
		public void MainMenuGuideAfterTheFirstWinPointsAtAssistantUpgradeAndBackThenIsDone()
		{
			using (var play = new Play())
			{
				// any_race_level_passed makes the main menu guide due; without it, as in the level
				// guide test, the menu shows none.
				play.Save(new Dictionary<string, object>(StartDone) { { "any_race_level_passed", 1 } });
				// Each pointer tap is followed by mask taps before the next show.
				string[] shows = Play.Shows(play.FromMainMenu("frames 60", "show", "click ItemGuide(Clone)", "click mask", "show",
					"click ItemGuide(Clone)", "click mask", "show", "click ItemGuide(Clone)", "click mask", "click mask", "show"));
				Assert.Contains("ViewPrimary(Clone)/ItemGuide(Clone)/labelTip: 点击助理", shows[0]);
				Assert.Contains("ViewAssistantUpgrade(Clone)/ItemGuide(Clone)/labelTip: 点击升级", shows[1]);
				Assert.Contains("titleBar/ItemGuide(Clone)/labelTip: 点击返回", shows[2]);
				Assert.DoesNotContain("ViewGuide(Clone)", shows[3]);
				Assert.Equal("1", play.Saved("guide_finished_simple_main"));
				// The upgrade the guide points at is really bought: assistant_level goes to 2.
				Assert.Equal("2", play.Saved("assistant_level"));

				// Once saved as done, a new run shows no guide.
				Assert.DoesNotContain("ViewGuide", play.FromMainMenu("frames 30", "show"));
			}
		}

		[Fact]
		public void LevelGuidePointsAtTheFirstLevelThenItsChooseButtonAndIsDone()
		{
			using (var play = new Play())
			{
				// Only the start guide is done, so the level guide is still due.
				play.Save(StartDone);
				string[] shows = Play.Shows(play.FromMainMenu("show", "click btnOffline", "frames 30", "click mask", "click mask", "show",
					"click ItemGuide(Clone)", "frames 10", "show", "click ItemGuide(Clone)"));
				// shows[0] is taken on the main menu before btnOffline; with no race passed the
				// menu has no guide.
				Assert.DoesNotContain("ViewGuide", shows[0]);
				Assert.Contains("ItemChapter(Clone)/ItemGuide(Clone)/labelTip: 点击关卡", shows[1]);
				Assert.Contains("ViewLevelDetail(Clone)/ItemGuide(Clone)/labelTip: 点击继续", shows[2]);
				Assert.Equal("1", play.Saved("guide_finished_simple_level"));
				// Finishing this one guide leaves guide_finished_simple, the key the skip confirm
				// sets, unset.
				Assert.Null(play.Saved("guide_finished_simple"));
			}
		}

		[Fact]
		public void GarageGuideLeadsToUpgradeAccelerationThenTheEquipGuideTalksOnce()
		{
			using (var play = new Play())
			{
				// The level guide is saved as done so it does not show on the way to the garage.
				play.Save(new Dictionary<string, object>(StartDone) { { "guide_finished_simple_level", 1 } });
				string[] shows = Play.Shows(play.FromMainMenu("click btnOffline", "click 1-1 争先恐后（新）", "click btnChoose", "frames 30",
					"click mask", "click mask", "click mask", "click mask", "click mask", "show", "click ItemGuide(Clone)", "click mask", "click mask", "show",
					"click ItemGuide(Clone)", "show", "click btnMain", "frames 30", "show", "click mask", "click mask", "show"));
				Assert.Contains("ViewCar(Clone)/ItemGuide(Clone)/labelTip: 点击升级", shows[0]);
				Assert.Contains("ViewCarUpgrade(Clone)/itemAccele/ItemGuide(Clone)/labelTip: 点击升级1次加速度", shows[1]);
				// LEVEL_ACCELE_0 at 1 shows that following the pointer upgraded the acceleration
				// once.
				Assert.Equal("1", play.Saved("LEVEL_ACCELE_0"));
				Assert.Equal("1", play.Saved("guide_finished_simple_car"));
				Assert.Contains("ViewGuide(Clone)/ItemAssistant(Clone)/labelChat: 在比赛前，建议多配备一些道具", shows[3]);
				// After two mask taps the equip talk is gone and saved, so it is shown once.
				Assert.DoesNotContain("ViewGuide", shows[4]);
				Assert.Equal("1", play.Saved("guide_finished_simple_car_equip"));
			}
		}

		[Fact]
		public void WithEveryGuideDoneNoScreenShowsOne()
		{
			using (var play = new Play())
			{
				// any_race_level_passed is set so the main menu guide would be due, leaving only
				// the saved flags to hold it back.
				var done = new Dictionary<string, object> { { "any_race_level_passed", 1 } };
				foreach (string key in new[] { "one", "simple", "simple_main", "simple_level", "simple_car", "simple_car_equip", "simple_result_win" })
					done["guide_finished_" + key] = 1;
				play.Save(done);
				string[] shows = Play.Shows(play.FromMainMenu("frames 30", "show", "click btnOffline", "frames 30", "show",
					"click 1-1 争先恐后（新）", "click btnChoose", "frames 30", "show", "click btnMain", "frames 30", "show"));
				// shows[3] being the equip screen proves the run reached it, so the loop below
				// covers every screen the guides use.
				Assert.Contains("ViewCarEquip(Clone)", shows[3]);
				foreach (string show in shows) Assert.DoesNotContain("Guid", show);
			}
		}

		[Fact]
		public void SkipAsksFirstCancelKeepsTheGuideConfirmEndsEveryGuide()
		{
			using (var play = new Play())
			{
				// With only the start guide done, the level screen's guide shows and offers the
				// skip.
				play.Save(StartDone);
				string[] shows = Play.Shows(play.FromMainMenu("click btnOffline", "frames 30", "click btnSkip", "show",
					"click btnCancel", "show", "click btnSkip", "click btnConfirm", "show"));
				Assert.Contains("DialogCommon(Clone)/content: 确定要跳过全部新手教学吗？", shows[0]);
				// Cancel closes the dialog and leaves the guide with its skip button.
				Assert.Contains("ViewGuide(Clone)/btnSkip", shows[1]);
				Assert.DoesNotContain("DialogCommon", shows[1]);
				Assert.DoesNotContain("ViewGuide", shows[2]);
				// Confirm saves guide_finished_simple and the guide view goes away at once.
				Assert.Equal("1", play.Saved("guide_finished_simple"));

				Assert.DoesNotContain("ViewGuide", play.FromMainMenu("click btnOffline", "frames 30", "show"));
			}
		}
	}
}
