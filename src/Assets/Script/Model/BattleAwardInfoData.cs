/*
 * Static table of the four award tiers in rank order: 1, 2 to 3, 4 to 10, and 11 upward with a
 * null end. Each tier maps match types 1, 2 and 5 to a gift id, and the last tier has no medal
 * image.
 */
using UnityEngine;

public class BattleAwardInfoData {
	public static readonly BattleAwardInfo[] datas = {
			new BattleAwardInfo(
				"ico_medal_1",
				782,
				786,
				new Color(0.8f, 0.4f, 0.0f),
				new Color(1.0f, 0.0f, 1.0f),
				1,
				1,
				new int[,] {
				     	// matchType, GiftId
						{1, 22},
						{2, 26},
						{5, 30}
				}
			),
			new BattleAwardInfo(
				"ico_medal_2",
				783,
				787,
				new Color(0.4f, 0.4f, 0.4f),
				new Color(1.0f, 0.0f, 0.0f),
				2,
				3,
				new int[,] {
						{1, 23},
						{2, 27},
						{5, 31}
				}
			),
			new BattleAwardInfo(
				"ico_medal_3",
				784,
				788,
				new Color(0.6f, 0.2f, 0.0f),
				new Color(1.0f, 0.8f, 0.0f),
				4,
				10,
				new int[,] {
						{1, 24},
						{2, 28},
						{5, 32}
				}
			),
			new BattleAwardInfo(
				null,
				785,
				789,
				new Color(1.0f, 1.0f, 1.0f),
				new Color(0.6f, 0.6f, 0.6f),
				11,
				null,
				new int[,] {
						{1, 25},
						{2, 29},
						{5, 33}
				}
			),
	};
}
