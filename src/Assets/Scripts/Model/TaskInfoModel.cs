/// <summary>
/// Queries and updates the task table. It counts tasks completed but unclaimed, marks matching
/// unfinished tasks complete when a result reaches their target, and grants a task's award once.
/// </summary>
public class TaskInfoModel
{
	/// <summary>
	/// 已完成、还未领取奖励的任务数
	/// </summary>
	public static int GetCountWaitToGet()
	{
		int count = 0;
		foreach (TaskInfo info in TaskInfoData.datas)
		{
			if (info.IsCompleted && !info.IsGot)
			{
				++count;
			}
		}
		return count;
	}

	public static TaskInfo[] GetTaskList()
	{
		return TaskInfoData.datas;
	}

	/// <summary>
	/// 这一类任务中，成绩达成条件的记为完成
	/// </summary>
	public static void CompleteTask(string scope, string condition, string type, float? result = null)
	{
		foreach (TaskInfo info in TaskInfoData.datas)
		{
			// Tasks already completed are skipped, so repeated reports do not complete them twice.
			if (!info.IsCompleted && info.IsKind(scope, condition, type) && info.IsReached(result))
			{
				GameSettings.CompletedTask(info);
			}
		}
	}

	/// <summary>
	/// 一局比赛的成绩
	/// </summary>
	public static void CompleteTask4Level(LevelInfo levelInfo, string scope, string condition, string type, float result)
	{
		if (null == levelInfo)
		{
			return;
		}
		CompleteTask(scope, condition, type, result);
	}

	/// <summary>
	/// 领取已完成任务的奖励（只能一次），返回提示文字；不能领取时为null
	/// </summary>
	public static string GetAward(TaskInfo info)
	{
		if (!info.IsCompleted || info.IsGot)
		{
			return null;
		}
		// Marked as got before the award is granted.
		GameSettings.GotTask(info);
		return BuyInfoModel.GetItem(info.AwardType, info.AwardCount);
	}
}
