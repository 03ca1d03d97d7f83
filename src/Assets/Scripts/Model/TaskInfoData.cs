/// <summary>
/// Static table of the ten beginner tasks. Each task has name and description text IDs, a scope, a
/// condition, a type, a target (null where the event itself is enough) and a coin or diamond award.
/// Building the table also loads each task's saved completed and claimed flags through the TaskInfo
/// constructor.
/// </summary>
public class TaskInfoData
{
	/// <summary>
	/// IDs follow the array order, and _ID_MAX is the count.
	/// </summary>
	public const int TASK_GUIDE = 0;
	public const int TASK_THREE = 1;
	public const int TASK_N2O = 2;
	public const int TASK_IMPACT = 3;
	public const int TASK_COIN = 4;
	public const int TASK_LIFE = 5;
	public const int TASK_DRIFT = 6;
	public const int TASK_PASS = 7;
	public const int TASK_MEDAL = 8;
	public const int TASK_UPGRADE = 9;
	public const int _ID_MAX = 10;

	/// <summary>
	/// Declared before datas so static initialisers set these strings before the entries use them.
	/// </summary>
	private static readonly string INNING = TaskInfo.ScopeEnum.inning.ToString();
	private static readonly string OVERALL = TaskInfo.ScopeEnum.overall.ToString();
	private static readonly string EQUAL = TaskInfo.ConditionEnum.equal.ToString();
	private static readonly string MORE = TaskInfo.ConditionEnum.more.ToString();
	/// <summary>
	/// Award types are item type names, later passed to BuyInfoModel.GetItem when a task's award is
	/// claimed.
	/// </summary>
	private static readonly string COIN = GameData.ItemTypeEnum.coin.ToString();
	private static readonly string DIAMOND = GameData.ItemTypeEnum.diamond.ToString();

	// 名称(StringData.STR_MISSION_*), 说明(STR_MISSION_*_INFO), 范围, 条件, 类型, 目标值, 奖励
	public static readonly TaskInfo[] datas = new TaskInfo[]
	{
		new TaskInfo(TASK_GUIDE, 698, 708, OVERALL, EQUAL, TaskInfo.TypeEnum.guide_base.ToString(), null, COIN, 2000),
		new TaskInfo(TASK_THREE, 699, 709, INNING, EQUAL, TaskInfo.TypeEnum.medal_amount.ToString(), 3, DIAMOND, 2),
		new TaskInfo(TASK_N2O, 700, 710, INNING, MORE, TaskInfo.TypeEnum.n2o_distance.ToString(), 1000, COIN, 3000),
		new TaskInfo(TASK_IMPACT, 701, 711, INNING, MORE, TaskInfo.TypeEnum.impact_amount.ToString(), 10, COIN, 3000),
		new TaskInfo(TASK_COIN, 702, 712, INNING, MORE, TaskInfo.TypeEnum.coin_amount.ToString(), 100, COIN, 3000),
		new TaskInfo(TASK_LIFE, 703, 713, INNING, MORE, TaskInfo.TypeEnum.life_save.ToString(), 3, COIN, 3000),
		new TaskInfo(TASK_DRIFT, 704, 714, INNING, MORE, TaskInfo.TypeEnum.drift_distance.ToString(), 2000, COIN, 3000),
		new TaskInfo(TASK_PASS, 705, 715, OVERALL, EQUAL, TaskInfo.TypeEnum.level_pass.ToString(), LevelInfoData.LEVEL_10, DIAMOND, 5),
		new TaskInfo(TASK_MEDAL, 706, 716, OVERALL, MORE, TaskInfo.TypeEnum.medal_amount.ToString(), 30, DIAMOND, 10),
		new TaskInfo(TASK_UPGRADE, 707, 717, OVERALL, EQUAL, TaskInfo.TypeEnum.car_upgrade.ToString(), null, DIAMOND, 10),
	};
}
