// Stand-in for the online battle's game server: the /gamecenter/ interfaces NetController calls
// (msg, match, race, score, ranking, reward, rewardUpdate), on 127.0.0.1, keeping what it is sent in memory.
// Usage: GameServer [port (9814)] [battle status: 1 ready, 2 playing (default), 3 over, 4 end]
// Requests carry JSON as plain UTF-8 bytes (POST; msg and match are GET); answers are UTF-8 JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

class GameServer
{
	// The battle itself: the one thing the server is set up with.
	const int BattleId = 1;
	const string BattleName = "极速对决第1期";
	static readonly short[] MatchTypes = { 1, 2, 5 };	// time, crash, drift
	static readonly string[] AwardNames = { "第1名：平板电脑一台", "第2-3名：移动电源一个", "第4-10名：赛车模型一辆" };
	static short battleStatus = 2;
	static long startTime, endTime;

	// Cars the game knows (CarInfoData): alias, class, max speed, acceleration, control, crash.
	static readonly (string alias, string type, int speed, int accel, int control, int power)[] Cars = {
		("WRANGLER", "C", 220, 17, 55, 2), ("AE86", "C", 250, 20, 80, 1), ("CAMARO", "C", 270, 22, 70, 1),
		("X6", "B", 280, 23, 55, 2), ("911", "B", 300, 25, 80, 1), ("F458", "B", 320, 26, 70, 1), ("LP570", "B", 325, 27, 70, 1),
		("HX", "A", 330, 28, 55, 2), ("MUSTANG", "A", 350, 30, 80, 1), ("VENENO", "A", 370, 32, 70, 1),
		("VEYRON", "S", 410, 36, 70, 1), ("AGERA", "S", 415, 37, 70, 1),
	};
	static readonly string[] AiNames = { "风之子", "追风少年", "漂移王子", "夜行者", "闪电侠", "赛道幽灵", "极速小王", "飞驰人生", "狂飙者", "银色子弹" };
	const int AiCount = 5;
	const int RankListSize = 50;

	class User { public int id; public string name; public int icon; }
	class Result { public int userId; public int score; public int time; public Car car; }
	class Reward { public int id; public int userId; public int matchId; public short matchType; public int status; public string phoneno; }

	// What the game sends.
	class Car { public string id; public string type; public int speed; public int accel; public int power; public int control; }
	class UserInfo { public int? id; public string name; public int icon; }
	class RaceRequest { public int? userId; public int matchId; public short matchType; public string carType; }
	class ScoreRequest { public int matchId; public short matchType; public UserInfo user; public Car car; public int score; public int time; }
	class RankRequest { public int matchId; public short matchType; public int? userId; }
	class RewardRequest { public int? userId; }
	class RewardUpdateRequest { public int? id; public string phoneno; public int status; }

	static readonly Dictionary<int, User> users = new Dictionary<int, User>();
	static readonly Dictionary<(int, short), List<Result>> boards = new Dictionary<(int, short), List<Result>>();
	static readonly List<Reward> rewards = new List<Reward>();
	static int nextUserId = 1;
	static int nextRewardId = 1;
	static readonly Random random = new Random();

	static readonly JsonSerializerOptions readOptions = new JsonSerializerOptions {
		IncludeFields = true, PropertyNameCaseInsensitive = true, NumberHandling = JsonNumberHandling.AllowReadingFromString,
		AllowTrailingCommas = true };
	static readonly JsonSerializerOptions writeOptions = new JsonSerializerOptions {
		IncludeFields = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

	static int Main(string[] args)
	{
		int port = 9814;
		if (args.Length > 0 && (!int.TryParse(args[0], out port) || port <= 0 || port > 65535))
		{
			Console.Error.WriteLine("usage: GameServer [port] [battle status 1-4]");
			return 2;
		}
		if (args.Length > 1 && (!short.TryParse(args[1], out battleStatus) || battleStatus < 1 || battleStatus > 4))
		{
			Console.Error.WriteLine("usage: GameServer [port] [battle status 1-4]");
			return 2;
		}
		DateTimeOffset today = new DateTimeOffset(DateTime.UtcNow.Date, TimeSpan.Zero);
		int startDay = battleStatus == 1 ? 1 : battleStatus == 2 ? -1 : -8;	// a week long, around today as its status says
		startTime = today.AddDays(startDay).ToUnixTimeMilliseconds();
		endTime = today.AddDays(startDay + 7).ToUnixTimeMilliseconds();

		string prefix = "http://127.0.0.1:" + port + "/gamecenter/";
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(prefix);
		try
		{
			listener.Start();
		}
		catch (HttpListenerException e)
		{
			Console.Error.WriteLine("cannot listen on " + prefix + ": " + e.Message);
			return 1;
		}

		CancellationTokenSource stop = new CancellationTokenSource();
		Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Cancel(); };
		using PosixSignalRegistration term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Cancel(); });
		Thread stdin = new Thread(() => { while (Console.In.ReadLine() != null) { } stop.Cancel(); });
		stdin.IsBackground = true;
		stdin.Start();

		Console.WriteLine("listening on " + prefix);
		Console.Out.Flush();

		while (!stop.IsCancellationRequested)
		{
			Task<HttpListenerContext> next = listener.GetContextAsync();
			try
			{
				next.Wait(stop.Token);
			}
			catch (OperationCanceledException)
			{
				break;
			}
			Handle(next.Result);
		}
		listener.Close();
		return 0;
	}

	static void Handle(HttpListenerContext context)
	{
		int code = 200;
		object answer;
		try
		{
			string body;
			using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
			{
				body = reader.ReadToEnd();
			}
			string name = context.Request.Url.AbsolutePath.Replace("/gamecenter", "").Trim('/');
			switch (name)
			{
			case "msg": answer = Message(); break;
			case "match": answer = Match(); break;
			case "race": answer = Race(Read<RaceRequest>(body)); break;
			case "score": answer = Score(Read<ScoreRequest>(body)); break;
			case "ranking": answer = Ranking(Read<RankRequest>(body)); break;
			case "reward": answer = RewardList(Read<RewardRequest>(body)); break;
			case "rewardUpdate": answer = RewardUpdate(Read<RewardUpdateRequest>(body)); break;
			default: code = 404; answer = new { status = 404, error = "no interface " + name }; break;
			}
		}
		catch (Exception e) when (e is JsonException || e is ArgumentException)
		{
			code = 400;
			answer = new { status = 400, error = e.Message };
		}
		catch (Exception e)
		{
			code = 500;
			answer = new { status = 500, error = e.Message };
		}
		byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer, writeOptions));
		try
		{
			context.Response.StatusCode = code;
			context.Response.ContentType = "application/json; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
		catch (Exception e) when (e is HttpListenerException || e is IOException)
		{
		}
	}

	static T Read<T>(string body)
	{
		T request = JsonSerializer.Deserialize<T>(body.Trim('\uFEFF', ' ', '\r', '\n', '\t'), readOptions);
		if (request == null)
		{
			throw new ArgumentException("empty request");
		}
		return request;
	}

	static object Message()
	{
		string[] state = { "", "即将开始", "火热进行中", "已结束，请领取奖励", "已结束" };
		return new { content = string.Format("{0}{1}（{2:yyyy.MM.dd} ~ {3:yyyy.MM.dd}）", BattleName, state[battleStatus],
			DateTimeOffset.FromUnixTimeMilliseconds(startTime), DateTimeOffset.FromUnixTimeMilliseconds(endTime)) };
	}

	static object Match()
	{
		return new {
			id = BattleId,
			name = BattleName,
			status = battleStatus,
			startTime = startTime,
			endTime = endTime,
			raceList = MatchTypes.Select(t => new { matchType = t, countPlayer = Board(BattleId, t).Count }).ToList(),
			awardList = AwardNames.Select((n, i) => new { pos = i + 1, name = n }).ToList(),
		};
	}

	static object Race(RaceRequest request)
	{
		if (!MatchTypes.Contains(request.matchType))
		{
			return new { status = 1, aiArray = new object[0] };
		}
		List<object> ai = new List<object>();
		List<string> names = new List<string>();
		// Players who have raced this match come first, best first; cars of the asked class fill the rest.
		foreach (Result r in Board(request.matchId, request.matchType))
		{
			if (ai.Count == AiCount) break;
			if (r.userId == request.userId || r.car == null) continue;
			User u = users[r.userId];
			ai.Add(new { id = r.car.id, type = r.car.type, speed = r.car.speed, accel = r.car.accel, power = r.car.power, control = r.car.control, name = u.name, icon = u.icon });
			names.Add(u.name);
		}
		var cars = Cars.Where(c => c.type == request.carType).ToArray();
		if (cars.Length == 0)
		{
			cars = Cars;
		}
		while (ai.Count < AiCount)
		{
			var car = cars[random.Next(cars.Length)];
			string name = AiNames.Where(n => !names.Contains(n)).OrderBy(n => random.Next()).First();
			names.Add(name);
			ai.Add(new { id = car.alias, type = car.type, speed = car.speed, accel = car.accel, power = car.power, control = car.control, name = name, icon = random.Next(1, 10) });
		}
		return new { status = 0, aiArray = ai };
	}

	static object Score(ScoreRequest request)
	{
		if (!MatchTypes.Contains(request.matchType) || request.user == null)
		{
			return new { userId = (int?)null, rankOld = (int?)null, rankNew = 0, status = 1 };
		}
		User user;
		if (request.user.id.HasValue && request.user.id.Value > 0)
		{
			if (!users.TryGetValue(request.user.id.Value, out user))
			{
				user = new User { id = request.user.id.Value };
				users[user.id] = user;
				nextUserId = Math.Max(nextUserId, user.id + 1);
			}
		}
		else
		{
			user = new User { id = nextUserId++ };
			users[user.id] = user;
		}
		user.name = request.user.name;
		user.icon = request.user.icon;

		List<Result> board = Board(request.matchId, request.matchType, true);
		int? rankOld = RankOf(board, user.id);
		Result result = new Result { userId = user.id, score = request.score, time = request.time, car = request.car };
		Result old = board.Find(r => r.userId == user.id);
		if (old == null)
		{
			board.Add(result);
		}
		else if (Better(request.matchType, result, old))
		{
			board[board.IndexOf(old)] = result;
		}
		Sort(request.matchType, board);
		return new { userId = user.id, rankOld = rankOld, rankNew = RankOf(board, user.id).Value, status = 0 };
	}

	static object Ranking(RankRequest request)
	{
		List<Result> board = Board(request.matchId, request.matchType);
		List<object> list = new List<object>();
		object self = null;
		for (int i = 0; i < board.Count; i++)
		{
			object entry = RankEntry(request.matchId, request.matchType, board[i], i + 1);
			if (i < RankListSize)
			{
				list.Add(entry);
			}
			if (board[i].userId == request.userId)
			{
				self = entry;
			}
		}
		return new { rankSelf = self, rankList = list };
	}

	static object RankEntry(int matchId, short matchType, Result r, int pos)
	{
		User u = users[r.userId];
		Reward reward = rewards.Find(w => w.userId == r.userId && w.matchId == matchId && w.matchType == matchType);
		return new { pos = pos, icon = u.icon, name = u.name, carId = r.car == null ? null : r.car.id, score = r.score, time = r.time,
			phoneno = reward == null ? null : reward.phoneno };
	}

	static object RewardList(RewardRequest request)
	{
		List<object> list = new List<object>();
		if (request.userId.HasValue)
		{
			foreach (var pair in boards.OrderBy(p => p.Key.Item1).ThenBy(p => p.Key.Item2))
			{
				int? rank = RankOf(pair.Value, request.userId.Value);
				if (!rank.HasValue) continue;
				int matchId = pair.Key.Item1;
				short matchType = pair.Key.Item2;
				Reward reward = rewards.Find(w => w.userId == request.userId.Value && w.matchId == matchId && w.matchType == matchType);
				if (reward == null)
				{
					reward = new Reward { id = nextRewardId++, userId = request.userId.Value, matchId = matchId, matchType = matchType };
					rewards.Add(reward);
				}
				list.Add(new { id = reward.id, matchId = matchId, matchName = matchId == BattleId ? BattleName : "第" + matchId + "期",
					matchType = matchType, pos = rank.Value - 1, status = reward.status, phoneno = reward.phoneno });
			}
		}
		return new { rewards = list };
	}

	static object RewardUpdate(RewardUpdateRequest request)
	{
		Reward reward = rewards.Find(w => w.id == request.id);
		if (reward == null)
		{
			return new { status = 1 };
		}
		if (request.phoneno != null)
		{
			reward.phoneno = request.phoneno;
		}
		reward.status = request.status;
		return new { status = 0 };
	}

	static List<Result> Board(int matchId, short matchType, bool create = false)
	{
		List<Result> board;
		if (!boards.TryGetValue((matchId, matchType), out board))
		{
			board = new List<Result>();
			if (create)
			{
				boards[(matchId, matchType)] = board;
			}
		}
		return board;
	}

	static int? RankOf(List<Result> board, int userId)
	{
		int i = board.FindIndex(r => r.userId == userId);
		return i < 0 ? (int?)null : i + 1;
	}

	// Time races rank the shortest time first; crash and drift the highest score (then the shorter time).
	static bool Better(short matchType, Result a, Result b)
	{
		return Compare(matchType, a, b) < 0;
	}

	static int Compare(short matchType, Result a, Result b)
	{
		if (matchType == 1)
		{
			return a.time != b.time ? a.time.CompareTo(b.time) : b.score.CompareTo(a.score);
		}
		return a.score != b.score ? b.score.CompareTo(a.score) : a.time.CompareTo(b.time);
	}

	static void Sort(short matchType, List<Result> board)
	{
		List<Result> sorted = board.OrderBy(r => r, Comparer<Result>.Create((a, b) => Compare(matchType, a, b))).ToList();
		board.Clear();
		board.AddRange(sorted);
	}
}
