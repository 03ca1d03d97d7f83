/*
 * Builds one award table for a race: a coloured title plus one row widget for each award in
 * BattleAwardInfoModel. Each table is offset downward by its index.
 */
using UnityEngine;

public class ItemBattleRuleDetailTableWidget : AbstractWidget
{
	public UILabel labelTitle;

    void Awake()
    {
    }

    public override void Start()
    {
		base.Start();
    }

	public void Init(EntityRaceInfo raceInfo)
	{
		labelTitle.color = raceInfo.AwardColor;
		labelTitle.text = raceInfo.AwardName;
		for (int i = 0; i < BattleAwardInfoModel.GetAwardCount(); i++)
        {
			ItemBattleRuleDetailTableColWidget.Create(gameObject, raceInfo.matchType, i, BattleAwardInfoModel.GetAwardCount());
        }
	}
	
	public static void Create(GameObject parent, EntityRaceInfo raceInfo, int index)
	{
		GameObject widget = (GameObject) Instantiate(Resources.Load("Prefab/Component/ItemBattleRuleDetailTable"));
        widget.transform.parent = parent.transform;
        // Each table spans 40 + 70 × award count below a base offset of -352. With 4 awards that
        // span is 320, so index 1 sits at y = -672.
        widget.transform.localPosition = new Vector3(0, -352 - (40 + 70 * BattleAwardInfoModel.GetAwardCount()) * index, 0);
        widget.transform.localScale = parent.transform.localScale;
        widget.transform.localEulerAngles = parent.transform.localEulerAngles;
		widget.GetComponent<ItemBattleRuleDetailTableWidget>().Init(raceInfo);
	}
}
