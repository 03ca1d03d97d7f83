/*
 * Pairs a content type name with an integer count, and GiftInfo also uses the count as a chapter
 * index or a car bit set.
 */
using UnityEngine;
using static GameData;

public class GiftItemInfo
{
	public GiftItemInfo()
	{
	}
	
	public GiftItemInfo(string type, int count)
	{
		this.type = type;
		this.count = count;
	}
	#region Instances

	private string type;
	private int count;
	
	public string Type	{	get	{	return type;	}set{	this.type = value;	}}
	public int Count	{	get	{	return count;	}set{	this.count = value;	}}

	#endregion
}
