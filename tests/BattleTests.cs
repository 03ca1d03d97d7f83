// The online battle against the stand-in game server (stubs/GameServer), each test with a server of its own on a
// free loopback port: the battle's screen, rules and awards, the rankings, the rewards, and the failure paths.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace Tests
{
	public class BattleTests
	{
		// The start guide is done, so the main menu is the plain one; online opens the battle, whose power gift is closed.
		static readonly Dictionary<string, object> Player = new Dictionary<string, object> { { "guide_finished_one", 1 } };
		// and the garage's and the equip screen's simple guides are done too
		static readonly Dictionary<string, object> Garage = new Dictionary<string, object>(Player) { { "guide_finished_simple", 1 } };
		static readonly string[] ToBattle = { "click btnOnline", "frames 20", "click btnClose" };
		// The time race, its tutorial seen, steered by tilt (control_way 0), held to the right round the loop (see RaceTests), to the results.
		static readonly string[] RaceToTheEnd = { "frames 20", "click btnSkipTip", "frames 150", "tilt 0.2 0 -1", "frames 50", "tilt 0.25 0 -1", "frames 80",
			"tilt 0.3 0 -1", "frames 140", "tilt 0.33 0 -1", "frames 290", "tilt 0.35 0 -1", "frames 1400" };

		[Fact]
		public void OnlineShowsTheBattleItsRacesStateAndTimeThenItsRulesAndAwards()
		{
			// With status 2 the battle is still on (its rewards are refused with 本期赛事未结束 below);
			// the reward tests pass 3, under which races read 已结束.
			using (var server = new GameServer(2))
			using (var play = new Play())
			{
				play.Save(Player);
				play.Environment["GAME_SERVER_URL"] = server.Url;
				string[] shows = Play.Shows(play.FromMainMenu(ToBattle.Concat(new[] { "show", "click btnRule", "show" }).ToArray()));
				// The title's dates are expected to run from the day before today's UTC date, in
				// local time, for seven days: on a UTC date of the 10th it reads from the 9th to
				// the 16th.
				DateTime start = DateTime.UtcNow.Date.AddDays(-1).ToLocalTime();
				Assert.Contains("ViewBattleLevel(Clone)/labelTitleName: 极速对决第1期", shows[0]);
				Assert.Contains(string.Format("labelTitleDesc: ({0:yyyy.MM.dd} ~ {1:yyyy.MM.dd})", start, start.AddDays(7)), shows[0]);
				// Splitting on the text counts its occurrences: each of the three races shows 0
				// entrants.
				Assert.Equal(3, shows[0].Split("descLabel: 参赛人数：0").Length - 1);
				Assert.Contains("ItemRace(Clone)/labelMode: 漂移赛", shows[0]);
				Assert.Contains("ItemBattleRule(Clone)/itemGird/ItemBattleRuleDetail(Clone)/labelRuleDesc: 规则说明：", shows[1]);
				Assert.Contains("ItemBattleRuleDetailTable(Clone)/labelTitle: 撞击赛奖项：", shows[1]);
				Assert.Contains("第4-10名：赛车模型一辆", shows[1]);
				Assert.DoesNotContain("exception", play.Errors);
			}
		}

		[Fact]
		public void EnteringARaceGoesThroughTheGarageMatchesTheServersPlayersTakesTheFeeAndRacesThemOnTheRoad()
		{
			using (var server = new GameServer(2))
			using (var play = new Play())
			{
				// One score seeded, so matching has a server player to pull onto the road besides
				// the hero.
				server.Score(null, "车王", 1, "911", 0, 60000);
				play.Save(new Dictionary<string, object>(Garage) { { "count_coin", "5000" } });
				play.Environment["GAME_SERVER_URL"] = server.Url;
				string[] shows = Play.Shows(play.FromMainMenu(ToBattle.Concat(new[] { "click 时间赛", "show", "click btnMain", "click 匹配对手", "show",
					"frames 240", "show", "click 开始比赛", "frames 60", "show" }).ToArray()));
				Assert.Contains("ViewCar(Clone)/btnMain/label: 继续", shows[0]);
				Assert.Contains("ViewBattleMatching(Clone)/labelMatching: 正在匹配玩家 ...", shows[1]);
				Assert.Contains("ViewBattleMatching(Clone)/txtBattlFee: 500", shows[1]);
				Assert.Contains("panReady/labelNamePlayer: Hero", shows[1]);
				Assert.Contains("ViewBattleMatching(Clone)/labelMatching: 等待开始对战", shows[2]);
				Assert.Contains("panReady/labelNamePlayer: 车王", shows[2]);
				Assert.Equal(6, shows[2].Split("/panReady/labelNamePlayer: ").Length - 1);
				// the road: the server's players race there under their names
				Assert.Contains("车王/911(Clone)/", shows[3]);
				Assert.Contains("RaceUI(Clone)/labelPositionTotal: /6", shows[3]);
				// 5000 coins less the time race's 500 fee.
				Assert.Equal("4500", play.Saved("count_coin"));
				Assert.DoesNotContain("exception", play.Errors);
			}
		}

		[Fact]
		public void ShortOfCoinsForTheDriftFeeTheRaceDoesNotStart()
		{
			using (var server = new GameServer(2))
			using (var play = new Play())
			{
				play.Save(new Dictionary<string, object>(Garage) { { "count_coin", "1200" } });
				play.Environment["GAME_SERVER_URL"] = server.Url;
				string[] shows = Play.Shows(play.FromMainMenu(ToBattle.Concat(new[] { "click 漂移赛", "click btnMain", "click 仍然继续", "click 匹配对手",
					"frames 240", "click 开始比赛", "frames 30", "show" }).ToArray()));
				Assert.Contains("ViewBattleMatching(Clone)/txtBattlFee: 1500", shows[0]);
				Assert.Contains("DialogCommon(Clone)/content: 金币不足！", shows[0]);
				Assert.DoesNotContain("ViewLoading", shows[0]);
				// The 1500 drift fee is over the 1200 held, so nothing is taken.
				Assert.Equal("1200", play.Saved("count_coin"));
				Assert.DoesNotContain("exception", play.Errors);
			}
		}

		[Fact]
		public void AfterAWonRaceTheScoreIsUploadedTheNewRankShowsAndTheRankingTabListsTheHero()
		{
			using (var server = new GameServer(2))
			using (var play = new Play())
			{
				// Ranked by lowest time: 50000, 70000, 90000 puts the hero third; the race must
				// end between 50 and 70 seconds to move it to second, a rise of one.
				int hero = server.Score(null, "Hero", 1, "AE86", 0, 90000);
				server.Score(null, "车王", 1, "911", 0, 50000);
				server.Score(null, "老将", 1, "X6", 0, 70000);
				// user_id makes the race's upload update this seeded entry instead of adding a
				// player.
				play.Save(new Dictionary<string, object>(Garage) { { "user_id", hero }, { "first_race_of_mode_1", 0 }, { "control_way", 0 } });
				play.Environment["GAME_SERVER_URL"] = server.Url;
				string[] shows = Play.Shows(play.FromMainMenu(new[] { "tilt 0 0 -1" }.Concat(ToBattle).Concat(new[] { "click btnReward", "show", "click btnConfirm",
					"click 时间赛", "click btnMain", "click 匹配对手", "frames 240", "click 开始比赛" }).Concat(RaceToTheEnd).Concat(new[] { "show",
					"click btnClose", "click 领取奖励", "click ItemResultAwardTreasure(Clone)#0", "click ItemResultAwardTreasure(Clone)#1", "click ItemResultAwardTreasure(Clone)#2", "click btnContinue", "frames 60", "click btnClose",
					"click btnRank", "show", "click 撞击赛", "show", "click 时间赛", "show" }).ToArray()));
				// no rewards while the battle is on
				Assert.Contains("DialogAlert(Clone)/content: 本期赛事未结束", shows[0]);
				Assert.DoesNotContain("ViewReward", shows[0]);
				Assert.Contains("ViewResult(Clone)/imgTitle [img_result_win]", shows[1]);
				Assert.Contains("ViewResultUpload(Clone)/labelRankOld: 3", shows[1]);
				Assert.Contains("ViewResultUpload(Clone)/labelRankNew: 2", shows[1]);
				Assert.Contains("ViewResultUpload(Clone)/labelRankChange: 名次上升了 [ffffff]1[-] 位", shows[1]);
				// The upload replaced the seeded AE86 with the car the hero raced.
				Assert.Contains("\"rankSelf\":{\"pos\":2,\"icon\":1,\"name\":\"Hero\",\"carId\":\"WRANGLER\"", server.Post("ranking", "{\"matchId\":1,\"matchType\":1,\"userId\":" + hero + "}"));
				// the time tab: the server's ranking, the hero second; its own line below
				string[] names = shows[2].Split('\n').Where(l => l.Contains("itemGrid/ItemRankDetail(Clone)/labelName: ")).Select(l => l.Split(": ")[1]).ToArray();
				Assert.Equal(new[] { "车王", "Hero", "老将" }, names);
				Assert.Contains("ItemRank(Clone)/ItemRankDetail(Clone)/labelRank: 2", shows[2]);
				// the crash tab: the hero has no rank there; back on the time tab, its ranking shows again
				Assert.Contains("ItemRank(Clone)/ItemRankDetail(Clone)/labelRank: 无", shows[3]);
				Assert.DoesNotContain("车王", shows[3]);
				Assert.Contains("labelName: 车王", shows[4]);
				Assert.DoesNotContain("exception", play.Errors);
			}
		}

		[Fact]
		public void RewardsComeFromTheServerAPhoneAndAClaimUpdateItARefusedUpdateRestoresTheNumber()
		{
			using (var server = new GameServer(3))
			using (var play = new Play())
			{
				// Time 65000 behind 60000 puts the hero second there; alone in the crash match
				// (type 2) it is first; no drift score, so 未参加.
				int hero = server.Score(null, "Hero", 1, "AE86", 0, 65000);
				server.Score(null, "车王", 1, "911", 0, 60000);
				server.Score(hero, "Hero", 2, "AE86", 12, 65000);
				play.Save(new Dictionary<string, object>(Player) { { "user_id", hero }, { "count_diamond", "5" } });
				play.Environment["GAME_SERVER_URL"] = server.Url;
				string rewards = null;
				GameServer refusing = null;
				string[] shows = Play.Shows(Run(play, ToBattle.Concat<object>(new object[] {
					"click 时间赛", "show", "click btnReward", "show",
					"click btnTimeGift", "type 13800138000", "click btnConfirm", "show", "click btnClose",
					"click btnCrash", "click 立即领取", "show",
					// a server that does not hold the reward any more refuses its update
					(Action)(() => { rewards = server.Post("reward", "{\"userId\":" + hero + "}"); server.Stop(); refusing = new GameServer(3, server.Port); }),
					"click btnTimeGift", "click btnEdit", "type 13900139000", "click btnConfirm", "show", "click btnTimeGift", "show" }).ToArray()));
				// Disposing does nothing while refusing is still null, as when the step never ran.
				using (refusing)
				{
					// an ended battle's races are not entered any more
					Assert.Contains("ItemRace(Clone)/descLabel: 已结束", shows[0]);
					Assert.DoesNotContain("ViewCar", shows[0]);
					Assert.Contains("ViewReward(Clone)/view/labelTimePosition: 第2名", shows[1]);
					Assert.Contains("ViewReward(Clone)/view/labelCrashGift: 第1名：平板电脑一台", shows[1]);
					Assert.Contains("view/labelDriftPosition: 未参加", shows[1]);
					Assert.Contains("DialogReward(Clone)/labelPhoneno: 您的手机号码是：13800138000", shows[2]);
					Assert.Contains("view/labelButtonCrash: 已领取", shows[3]);
					Assert.Contains("\"matchType\":1,\"pos\":1,\"status\":0,\"phoneno\":\"13800138000\"", rewards);
					Assert.Contains("\"matchType\":2,\"pos\":0,\"status\":1", rewards);
					// 5 diamonds plus the 150 the crash claim gives.
					Assert.Equal("155", play.Saved("count_diamond"));
					Assert.Contains("ItemToast(Clone)/label: 提交失败！", shows[5]);
					Assert.Contains("labelPhoneno: 您的手机号码是：13800138000", shows[6]);
				}
			}
		}

		[Fact]
		public void WithTheServerStoppedEachRequestFailsToItsAlertOrRetryAndTheGameGoesOn()
		{
			using (var play = new Play())
			{
				string[] shows;
				// Not in a using block: the steps replace the server mid-run, and finally disposes
				// whichever one is current.
				var server = new GameServer(2);
				try
				{
					play.Save(new Dictionary<string, object>(Garage) { { "first_race_of_mode_1", 0 }, { "control_way", 0 } });
					play.Environment["GAME_SERVER_URL"] = server.Url;
					// stopped on the battle's screen, back for the matching, stopped again for the race's end
					shows = Play.Shows(Run(play, new[] { "tilt 0 0 -1" }.Concat(ToBattle).Concat<object>(new object[] { (Action)server.Stop,
						"click btnRank", "show", "click btnConfirm", "show", "click btnCancel", "frames 10",
						"click 时间赛", "click btnMain", "click 匹配对手", "show", "click btnConfirm", "show",
						(Action)(() => server = new GameServer(2, server.Port)), "click 匹配对手", "frames 240", (Action)(() => server.Stop()),
						"click 开始比赛" }).Concat(RaceToTheEnd).Concat(new[] { "show", "click btnRetry", "show" }).ToArray()));
				}
				finally
				{
					server.Dispose();
				}
				Assert.Contains("DialogCommon(Clone)/content: 网络异常", shows[1]);
				Assert.Contains("DialogCommon(Clone)/content: 网络异常", shows[2]);
				Assert.DoesNotContain("ItemRankDetail", shows[2]);
				Assert.Contains("DialogAlert(Clone)/content: 网络异常", shows[3]);
				Assert.DoesNotContain("ViewBattleMatching", shows[4]);
				Assert.Contains("ViewCarEquip(Clone)/btnStart/label: 匹配对手", shows[4]);
				// (each step of the test's own shows its screen too: 5 and 6)
				Assert.Contains("ViewResult(Clone)/imgTitle [img_result_win]", shows[7]);
				Assert.Contains("ViewResultUpload(Clone)/labelUploading: 网络异常", shows[7]);
				Assert.Contains("ViewResultUpload(Clone)/btnRetry/label: ", shows[7]);
				Assert.Contains("ViewResultUpload(Clone)/labelUploading: 网络异常", shows[8]);
				Assert.DoesNotContain("labelRankNew", shows[8]);

				using (var over = new GameServer(3))
				{
					int hero = over.Score(null, "Hero", 1, "AE86", 0, 65000);
					play.Save(new Dictionary<string, object> { { "user_id", hero } });
					play.Environment["GAME_SERVER_URL"] = over.Url;
					shows = Play.Shows(Run(play, ToBattle.Concat<object>(new object[] { "click btnReward", (Action)over.Stop,
						"click btnTimeGift", "type 13800138000", "click btnConfirm", "show", "click btnTimeGift", "show", "click btnClose", "click btnBack", "click btnBack", "frames 10",
						"click btnOnline", "show", "click btnConfirm", "click btnOffline", "frames 20", "show" }).ToArray()));
				}
				Assert.Contains("view/labelTimePosition: 第1名", shows[1]);
				Assert.DoesNotContain("DialogLoading", shows[1]);
				Assert.DoesNotContain("DialogReward", shows[1]);
				// the number the server never took is not kept: it is asked for again
				Assert.Contains("ItemToast(Clone)/label: 提交失败！", shows[1]);
				Assert.Contains("DialogInput(Clone)/title: 请输入手机号码：", shows[2]);
				Assert.DoesNotContain("DialogReward", shows[2]);
				Assert.Contains("DialogAlert(Clone)/content: 网络异常", shows[3]);
				Assert.Contains("ViewLevel(Clone)/labelChapterTitle", shows[4]);
			}
		}

		/// <summary>Plays from the start to the main menu and on as Play.FromMainMenu does, running each Action step
		/// once the host has done the commands before it (Play.Run); no script may throw.</summary>
		static string Run(Play play, params object[] steps)
		{
			string output = play.Run(null, Play.ToMainMenu.Concat(steps).ToArray());
			Assert.DoesNotContain("exception", play.Errors);
			return output;
		}
	}

	/// <summary>The stand-in game server (stubs/GameServer) on a loopback port, a free one unless given, until disposed.</summary>
	sealed class GameServer : IDisposable
	{
		public readonly int Port;
		Process process;

		public GameServer(int status, int port = 0)
		{
			// Binding port 0 lets the system pick a free port, which is released for the server
			// process to take.
			if (port == 0)
			{
				var free = new TcpListener(IPAddress.Loopback, 0);
				free.Start();
				port = ((IPEndPoint)free.LocalEndpoint).Port;
				free.Stop();
			}
			Port = port;
			// built beside the host: tests/bin/CONFIG/TFM/ -> stubs/GameServer/bin/CONFIG/TFM/, or ARTIFACTS/bin/Tests/PIVOT/ -> ARTIFACTS/bin/GameServer/PIVOT/
			string dir = Path.GetDirectoryName(typeof(Host.GameHost).Assembly.Location);
			// First throws InvalidOperationException when the server is built in neither place.
			string dll = new[] {
				Path.Combine(dir, "..", "..", "..", "..", "stubs", "GameServer", "bin", Path.GetFileName(Path.GetDirectoryName(dir)), Path.GetFileName(dir), "GameServer.dll"),
				Path.Combine(dir, "..", "..", "GameServer", Path.GetFileName(dir), "GameServer.dll"),
			}.First(File.Exists);
			var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
			foreach (string arg in new[] { dll, port.ToString(), status.ToString() }) start.ArgumentList.Add(arg);
			process = Process.Start(start);
			// Blocks until the server's first line, so no request goes out before it listens.
			string line = process.StandardOutput.ReadLine();
			Assert.True(line != null && line.StartsWith("listening on"), "the game server did not start: " + line);
		}

		public string Url { get { return "http://127.0.0.1:" + Port + "/gamecenter/"; } }

		/// <summary>A request as the game sends it: JSON in, JSON out.</summary>
		public string Post(string name, string json)
		{
			using (var client = new HttpClient())
				return client.PostAsync(Url + name, new ByteArrayContent(Encoding.UTF8.GetBytes(json))).Result.Content.ReadAsStringAsync().Result;
		}

		/// <summary>Posts a player's score in a match of battle 1 as a race's end does; returns the player's id.</summary>
		public int Score(int? id, string name, int matchType, string car, int score, int time)
		{
			// A null id is sent as JSON null, which makes the server give the player a new id.
			string answer = Post("score", string.Format("{{\"matchId\":1,\"matchType\":{0},\"user\":{{\"id\":{1},\"name\":\"{2}\",\"icon\":1}},"
				+ "\"car\":{{\"id\":\"{3}\",\"type\":\"C\",\"speed\":250,\"accel\":20,\"power\":1,\"control\":80}},\"score\":{4},\"time\":{5}}}",
				matchType, id.HasValue ? id.Value.ToString() : "null", name, car, score, time));
			// Reads the number after "userId": up to the next comma: {"userId":7,...} gives 7.
			return int.Parse(answer.Split("\"userId\":")[1].Split(',')[0]);
		}

		/// <summary>Ends its standard input, which stops it.</summary>
		public void Stop()
		{
			// Stop may run more than once: a second call, or Dispose after Stop, does nothing.
			if (process == null) return;
			process.StandardInput.Close();
			// Up to ten seconds to exit once its input closes, then it is killed.
			if (!process.WaitForExit(10000)) process.Kill();
			process.Dispose();
			process = null;
		}

		public void Dispose() { Stop(); }
	}
}
