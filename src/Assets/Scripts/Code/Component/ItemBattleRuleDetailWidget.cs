/*
 * Shows the battle rule and award text and stacks one award table per race in
 * GameSettings.BattleInfo.raceList. Awake fills the four fixed labels. Init, called from Create,
 * builds the tables as children of this widget.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemBattleRuleDetailWidget : AbstractWidget
{
    public UILabel labelRuleDesc;
    public UILabel labelRuleContent;
    public UILabel labelAwardDesc;
    public UILabel labelAwardContent;

    void Awake()
    {
        labelRuleDesc.text = i18n.GetString(777);
        labelRuleContent.text = i18n.GetString(778);
        labelAwardDesc.text = i18n.GetString(779);
        labelAwardContent.text = i18n.GetString(780);
    }

    public override void Start()
    {
		base.Start();
    }

    public void Init(GameObject parent)
    {
		List<EntityRaceInfo> raceList = GameSettings.BattleInfo.raceList;
        // A null race list leaves only the fixed text. Each race's position in the list sets its
        // table's vertical offset.
        if (null != raceList)
        {
            for (int i = 0; i < raceList.Count; i++)
            {
				ItemBattleRuleDetailTableWidget.Create(gameObject, raceList[i], i);
            }
        }
    }

    public static void Create(GameObject parent)
    {
        GameObject widget = (GameObject) Instantiate(Resources.Load("Prefab/Component/ItemBattleRuleDetail"));
        widget.transform.parent = parent.transform;
        widget.transform.localPosition = new Vector3(0, 0, 0);
        widget.transform.localScale = parent.transform.localScale;
        widget.transform.localEulerAngles = parent.transform.localEulerAngles;
        widget.GetComponent<ItemBattleRuleDetailWidget>().Init(parent);
    }
}
