// The new player's guides: the start talk into the guide race, the simple guides of the main menu, the level
// screen, the garage and the equip screen, each shown once, followed or skipped, and saved as done.
using System.Collections.Generic;
using Xunit;

namespace Tests
{
	public class GuideTests
	{
		static readonly Dictionary<string, object> StartDone = new Dictionary<string, object> { { "guide_finished_one", 1 } };

		[Fact]
		public void FirstStartTalksLineByLineThenLoadsTheGuideRace()
		{
			using (var play = new Play())
			{
				string[] shows = Play.Shows(play.FromMainMenu("frames 60", "show", "click objMask", "frames 60", "show",
					"click objMask", "frames 60", "click objMask", "frames 20", "show"));
				Assert.Contains("ViewGuidStart(Clone)/panelRole/objRoleLeft/writerRoleLeft/label: 苏小雅：段哥哥", shows[0]);
				Assert.Contains("ViewGuidStart(Clone)/labelTip: 点击屏幕继续", shows[0]);
				Assert.Contains("objRoleRight/writerRoleRight/label: 段飞：", shows[1]);
				Assert.DoesNotContain("writerRoleLeft", shows[1]);
				Assert.DoesNotContain("ViewGuidStart", shows[2]);
				Assert.DoesNotContain("ViewPrimary", shows[2]);
				Assert.DoesNotContain("exception", play.Errors);
			}
		}

		[Fact]
		public void MainMenuGuideAfterTheFirstWinPointsAtAssistantUpgradeAndBackThenIsDone()
		{
			using (var play = new Play())
			{
				play.Save(new Dictionary<string, object>(StartDone) { { "any_race_level_passed", 1 } });
				string[] shows = Play.Shows(play.FromMainMenu("frames 60", "show", "click ItemGuide(Clone)", "click mask", "show",
					"click ItemGuide(Clone)", "click mask", "show", "click ItemGuide(Clone)", "click mask", "click mask", "show"));
				Assert.Contains("ViewPrimary(Clone)/ItemGuide(Clone)/labelTip: 点击助理", shows[0]);
				Assert.Contains("ViewAssistantUpgrade(Clone)/ItemGuide(Clone)/labelTip: 点击升级", shows[1]);
				Assert.Contains("titleBar/ItemGuide(Clone)/labelTip: 点击返回", shows[2]);
				Assert.DoesNotContain("ViewGuide(Clone)", shows[3]);
				Assert.Equal("1", play.Saved("guide_finished_simple_main"));
				Assert.Equal("1", play.Saved("guide_finished_simple"));
				Assert.Equal("2", play.Saved("assistant_level"));
				Assert.DoesNotContain("exception", play.Errors);

				Assert.DoesNotContain("ViewGuide", play.FromMainMenu("frames 30", "show"));
			}
		}

		[Fact]
		public void LevelGuidePointsAtTheFirstLevelThenItsChooseButtonAndIsDone()
		{
			using (var play = new Play())
			{
				play.Save(StartDone);
				string[] shows = Play.Shows(play.FromMainMenu("show", "click btnOffline", "frames 30", "click mask", "click mask", "show",
					"click ItemGuide(Clone)", "frames 10", "show", "click ItemGuide(Clone)"));
				Assert.DoesNotContain("ViewGuide", shows[0]);
				Assert.Contains("ItemChapter(Clone)/ItemGuide(Clone)/labelTip: 点击关卡", shows[1]);
				Assert.Contains("ViewLevelDetail(Clone)/ItemGuide(Clone)/labelTip: 点击继续", shows[2]);
				Assert.Equal("1", play.Saved("guide_finished_simple_level"));
				Assert.Null(play.Saved("guide_finished_simple"));
			}
		}

		[Fact]
		public void GarageGuideLeadsToUpgradeAccelerationThenTheEquipGuideTalksOnce()
		{
			using (var play = new Play())
			{
				play.Save(new Dictionary<string, object>(StartDone) { { "guide_finished_simple_level", 1 } });
				string[] shows = Play.Shows(play.FromMainMenu("click btnOffline", "click 1-1 争先恐后（新）", "click btnChoose", "frames 30",
					"click mask", "click mask", "click mask", "click mask", "click mask", "show", "click ItemGuide(Clone)", "click mask", "click mask", "show",
					"click ItemGuide(Clone)", "show", "click btnMain", "frames 30", "show", "click mask", "click mask", "show"));
				Assert.Contains("ViewCar(Clone)/ItemGuide(Clone)/labelTip: 点击升级", shows[0]);
				Assert.Contains("ViewCarUpgrade(Clone)/itemAccele/ItemGuide(Clone)/labelTip: 点击升级1次加速度", shows[1]);
				Assert.DoesNotContain("ViewGuide", shows[2]);
				Assert.Equal("1", play.Saved("LEVEL_ACCELE_0"));
				Assert.Equal("1", play.Saved("guide_finished_simple_car"));
				Assert.Contains("ViewGuide(Clone)/ItemAssistant(Clone)/labelChat: 在比赛前，建议多配备一些道具", shows[3]);
				Assert.DoesNotContain("ViewGuide", shows[4]);
				Assert.Equal("1", play.Saved("guide_finished_simple_car_equip"));
				Assert.DoesNotContain("exception", play.Errors);
			}
		}

		[Fact]
		public void WithEveryGuideDoneNoScreenShowsOne()
		{
			using (var play = new Play())
			{
				var done = new Dictionary<string, object> { { "any_race_level_passed", 1 } };
				foreach (string key in new[] { "one", "simple", "simple_main", "simple_level", "simple_car", "simple_car_equip", "simple_result_win" })
					done["guide_finished_" + key] = 1;
				play.Save(done);
				string[] shows = Play.Shows(play.FromMainMenu("frames 30", "show", "click btnOffline", "frames 30", "show",
					"click 1-1 争先恐后（新）", "click btnChoose", "frames 30", "show", "click btnMain", "frames 30", "show"));
				Assert.Contains("ViewPrimary(Clone)/btnOffline", shows[0]);
				Assert.Contains("ViewLevel(Clone)", shows[1]);
				Assert.Contains("ViewCar(Clone)", shows[2]);
				Assert.Contains("ViewCarEquip(Clone)", shows[3]);
				foreach (string show in shows) Assert.DoesNotContain("Guid", show);
			}
		}

		[Fact]
		public void SkipAsksFirstCancelKeepsTheGuideConfirmEndsEveryGuide()
		{
			using (var play = new Play())
			{
				play.Save(StartDone);
				string[] shows = Play.Shows(play.FromMainMenu("click btnOffline", "frames 30", "click btnSkip", "show",
					"click btnCancel", "show", "click btnSkip", "click btnConfirm", "show"));
				Assert.Contains("DialogCommon(Clone)/content: 确定要跳过全部新手教学吗？", shows[0]);
				Assert.Contains("ViewGuide(Clone)/btnSkip", shows[1]);
				Assert.DoesNotContain("DialogCommon", shows[1]);
				Assert.DoesNotContain("ViewGuide", shows[2]);
				Assert.Equal("1", play.Saved("guide_finished_simple"));

				Assert.DoesNotContain("ViewGuide", play.FromMainMenu("click btnOffline", "frames 30", "show"));
			}
		}
	}
}
