/*
 * Linear lookups over HeadInfoData.datas that return the first match or null. For example, id 3
 * gives userHead03 and id 10 gives null. Name matching is case-sensitive.
 */
using UnityEngine;

public class HeadInfoModel
{
	public HeadInfoModel()
	{
	}
	
	public static HeadInfo GetHeadInfoById(int headId)
	{
		foreach (HeadInfo headInfo in HeadInfoData.datas)
		{
			if (headId == headInfo.Id)
			{
				return headInfo;
			}
		}
		return null;
	}
	public static HeadInfo GetHeadInfoByName(string headName)
	{
		foreach (HeadInfo headInfo in HeadInfoData.datas)
		{
			if (headName.Equals(headInfo.Name))
			{
				return headInfo;
			}
		}
		return null;
	}

}
