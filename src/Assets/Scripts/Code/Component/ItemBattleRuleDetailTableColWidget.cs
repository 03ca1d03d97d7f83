/*
 * Builds one row of a battle award table. Init reads the award at the row index from
 * BattleAwardInfoModel and fills the medal, name, description and reward text. GetRewardContent
 * turns an award's gift items for a mode into one line of text. GetRewardContentByPos maps a
 * finishing position onto award indices 0 to 3.
 */
using System;
using UnityEngine;

public class ItemBattleRuleDetailTableColWidget : AbstractWidget
{
	public GameObject imgLineTop;
    public GameObject imgLineBottom;
	public UISprite imgMedal;
	public UILabel labelName;
	public UILabel labelDesc;
	public UILabel labelContent;

    void Awake()
    {
    }

    public override void Start()
    {
        base.Start();
    }

	public void Init(int modeType, int index, int count)
	{
		BattleAwardInfo awardInfo = BattleAwardInfoModel.GetAwardInfo(index);
        // Only the last row keeps its bottom line. With count 4, rows 0 to 2 destroy it and row 3
        // keeps it.
        if (index < count - 1)
		{
			Destroy(imgLineBottom);
        }
		// An empty rank sprite name removes the medal entirely instead of leaving a blank sprite.
		if (!String.IsNullOrEmpty(awardInfo.ImgRank))
		{
            imgMedal.spriteName = awardInfo.ImgRank;
        }
        else
        {
			Destroy(imgMedal);
        }
		labelName.text = i18n.GetString(awardInfo.NameId);
        labelDesc.text = i18n.GetString(awardInfo.DescId);
        // The first three rows add a second line from GameSettings.BattleInfo.awardList, so that
        // list needs at least three entries.
        if (index < 3)
        {
			labelContent.text = GetRewardContent(modeType, index) + "\n" + GameSettings.BattleInfo.awardList[index].name;
        }
        else
        {
			labelContent.text = GetRewardContent(modeType, index);
        }
	}
	
	public static string GetRewardContent(int modeType, int index)
	{
		BattleAwardInfo awardInfo = BattleAwardInfoModel.GetAwardInfo(index);
		GiftInfo giftInfo = awardInfo.GetGiftInfo(modeType);
		int giftItemCount = giftInfo.ItemList.Count;
		string rewardContent = String.Empty;
		// Items are joined as name, string 572, count, with string 569 between items. For example,
		// A×1 and B×2 give "A"+572+"1"+569+"B"+572+"2". An empty item list yields an empty string.
		for (int i = 0; i < giftItemCount; i++)
		{
			GiftItemInfo giftItem = giftInfo.ItemList[i];
			ItemInfo item = ItemInfoModel.GetItemInfo(giftItem.Type, giftItem.Count);
			rewardContent += item.Name + i18n.GetString(572) + item.Count;
			if (i < giftItemCount - 1)
			{
				rewardContent += i18n.GetString(569);
			}
		}
		return rewardContent;
	}
	
	public static string GetRewardContentByPos(int modeType, int pos)
	{
		// Position 0 maps to award 0, 1–2 to award 1, 3–9 to award 2, and 10 or more to award 3. A
		// negative position falls into the second branch.
		if (0 == pos)
		{
			return GetRewardContent(modeType, 0);
		}
		else if (pos <= 2)
		{
			return GetRewardContent(modeType, 1);
		}
		else if (pos <= 9)
		{
			return GetRewardContent(modeType, 2);
		}
		else
		{
			return GetRewardContent(modeType, 3);
		}
	}
	
	public static void Create(GameObject parent, int modeType, int index, int count)
	{
		GameObject widget = (GameObject) Instantiate(Resources.Load("Prefab/Component/ItemBattleRuleDetailTableCol"));
        widget.transform.parent = parent.transform;
        // Rows stack downward 59 units apart, starting one step below the parent. Index 0 sits at
        // y = -59 and index 2 at y = -177.
        widget.transform.localPosition = new Vector3(0, -59 * (index + 1), 0);
        widget.transform.localScale = parent.transform.localScale;
        widget.transform.localEulerAngles = parent.transform.localEulerAngles;
		widget.GetComponent<ItemBattleRuleDetailTableColWidget>().Init(modeType, index, count);
	}
}
