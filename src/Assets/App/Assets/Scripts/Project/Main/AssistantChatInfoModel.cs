/*
 * Looks up assistant chat text in AssistantChatInfoData.datas by scene and method. A group is
 * chosen by the scene of its first entry. The method random picks one of the group's random
 * entries uniformly; any other method returns the first entry with that method. Text comes from
 * i18n by ChatId, and a miss gives an empty string, or null for the group lookup.
 */
using System;
using UnityEngine;
using System.Collections.Generic;   //for using List

public class AssistantChatInfoModel
{
	public AssistantChatInfoModel()
	{
	}

	public static string GetChatInfo(string scene, string method)
	{
		for (int i = 0; i < AssistantChatInfoData.datas.Length; i++)
		{
			AssistantChatInfo[] infos = AssistantChatInfoData.datas[i];
			if (infos[0].Scene.Equals(scene))
			{
				//随机对话内容
				if (method.Equals(AssistantChatInfo.MethodEnum.random.ToString()))
				{
					List<AssistantChatInfo> datas = new List<AssistantChatInfo>();
					foreach (AssistantChatInfo info in infos)
					{
						if (info.Method.Equals(method))
						{
							datas.Add(info);
						}
					}
					if (datas.Count > 0)
					{
						// Random.Range with int bounds excludes the upper bound, so with the
						// twelve main entries the index runs from 0 to 11.
						return i18n.GetString(datas[UnityEngine.Random.Range(0, datas.Count)].ChatId);
					}
					else
					{
						return string.Empty;
					}
				}
				else //指定对话内容
				{
					// If no entry in this group has the method, the outer loop goes on to any
					// later group with the same scene.
					foreach (AssistantChatInfo info in infos)
					{
						if (info.Method.Equals(method))
						{
							return i18n.GetString(info.ChatId);
						}
					}
				}
			}
		}
		return string.Empty;
	}

	public static AssistantChatInfo[] GetChatInfo(string scene)
	{
		for (int i = 0; i < AssistantChatInfoData.datas.Length; i++)
		{
			AssistantChatInfo[] infos = AssistantChatInfoData.datas[i];
			if (infos[0].Scene.Equals(scene))
			{
				return infos;
			}
		}
		return null;
	}
}
