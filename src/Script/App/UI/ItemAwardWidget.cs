/*
 * Shows one award row of a level: either a medal count with its condition, reward amount and
 * treasure count, or a break-record row with only the reward. The LevelInfo overload of Create
 * stacks gold, silver and copper rows for each condition above zero and then always appends the
 * break-record row. Each row sits 30 units below the previous one.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemAwardWidget : AbstractWidget {
	
	public List<GameObject> medalList;

	public GameObject imgRecord;
	public UILabel labelCondition;
	public UISprite imgAward;
	public UILabel labelAward;
	public GameObject imgTreasure;
	public UILabel labelTreasure;

	public override void Start () {
		base.Start();
	}
	
	public void ShowInfo(int countMedal, string conditionShow, int award, int countTreasure) {
		// The prefab holds all the medals, and destroying the first (Count - countMedal) of them
		// leaves countMedal. With 3 medals and a silver row (2), only the first medal is removed.
		if(countMedal > 0) {
			Destroy(imgRecord);
			// 当前关卡奖杯：countMedal
			for(int i = 0; i < (medalList.Count - countMedal); i ++) {
				Destroy(medalList[i]);
			}
			labelCondition.text = conditionShow;
			labelAward.text = i18n.GetString(572) + award;
			labelTreasure.text = i18n.GetString(572) + countTreasure;
		} else {
			// Create4Break passes -1, which lands here: every medal and the treasure parts are
			// removed, and the condition label shows a fixed string in red.
			foreach(GameObject medal in medalList) {
				Destroy(medal);
			}
			labelCondition.text = i18n.GetString(259);
			labelCondition.color = new Color(1, 0, 0);
			labelAward.text = i18n.GetString(572) + award;
			Destroy(imgTreasure);
			Destroy(labelTreasure.gameObject);
		}
	}

	public static void Create(GameObject parent, int index, int countMedal, string conditionShow, int award, int countTreasure) {
		GameObject go = Instantiate(Resources.Load("Prefab/Component/ItemAward")) as GameObject;
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(0, -30 * index, 0);
		go.transform.localScale = parent.transform.localScale;
		go.transform.localEulerAngles = parent.transform.localEulerAngles;
		go.GetComponent<ItemAwardWidget>().ShowInfo(countMedal, conditionShow, award, countTreasure);
	}

	public static void Create4Break(GameObject parent, int index, int award) {
		GameObject go = Instantiate(Resources.Load("Prefab/Component/ItemAward")) as GameObject;
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(0, -30 * index, 0);
		go.transform.localScale = parent.transform.localScale;
		go.transform.localEulerAngles = parent.transform.localEulerAngles;
		go.GetComponent<ItemAwardWidget>().ShowInfo(-1, null, award, -1);
	}

	public static void Create(GameObject parent, LevelInfo info) {
		if(null != info.AwardInfo) {
			int index = 0;
			// index only advances for rows that are actually created. With just silver and copper,
			// those rows sit at 0 and -30 and the break row at -60.
			if(info.ConditionGold > 0) {
				Create(parent, index, 3, info.GetConditionShow(info.ConditionGold), info.AwardInfo.Award2ResultArray[0], 3);
				index ++;
			}
			if(info.ConditionSilver > 0) {
				Create(parent, index, 2, info.GetConditionShow(info.ConditionSilver), info.AwardInfo.Award2ResultArray[1], 2);
				index ++;
			}
			if(info.ConditionCopper > 0) {
				Create(parent, index, 1, info.GetConditionShow(info.ConditionCopper), info.AwardInfo.Award2ResultArray[2], 1);
				index ++;
			}
			Create4Break(parent, index, info.AwardInfo.Award2BreakRecord);
		}
	}
}
