/*
 * Looks up award tiers in BattleAwardInfoData by index or by rank.
 */
using UnityEngine;

public class BattleAwardInfoModel {
	public static BattleAwardInfo GetAwardInfo(int index) {
		return BattleAwardInfoData.datas[index];
	}
	
	public static BattleAwardInfo GetAwardInfoByRank(int rank) {
		foreach (BattleAwardInfo info in BattleAwardInfoData.datas) {
			int? start = info.RangeStart;
			int? end = info.RangeEnd;
			// Returns the first tier whose inclusive range holds rank, with a null bound left
			// open. For example, rank 5 falls in 4 to 10, while rank 0 matches no tier and falls
			// through to GetAwardInfoLast.
			if (((!start.HasValue) || (rank >= start.Value)) && ((!end.HasValue) || (rank <= end.Value))) {
				return info;
			}
		}
		return GetAwardInfoLast();
	}

	public static BattleAwardInfo GetAwardInfoLast() {
		BattleAwardInfo res = null;
		foreach (BattleAwardInfo info in BattleAwardInfoData.datas) {
			int? start = info.RangeStart;
			int? end = info.RangeEnd;
			// Picks the first open-ended tier, and falls back to the last entry when there is
			// none.
			if (start.HasValue && (!end.HasValue)) {
				res = info;
				break;
			}
		}
		if (res == null) {
			res = BattleAwardInfoData.datas[BattleAwardInfoData.datas.Length - 1];
		}
		return res;
	}
	
	public static int GetAwardCount() {
		return BattleAwardInfoData.datas.Length;
	}
}
