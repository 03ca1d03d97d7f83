/*
 * Holds one rank tier of battle awards: a medal image, text ids, label colours, an inclusive rank
 * range in which null means unbounded, and a gift for each match type. The constructor turns the
 * two-column giftArray into a dictionary from matchType to GiftInfo, and GetGiftInfo reads from
 * it.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleAwardInfo {
	private string imgRank;
	private int nameId;
	private int descId;
	private Color labelRankColor;
	private Color labelGiftColor;
	private int? rangeStart;
	private int? rangeEnd;
	// 第i行，0是matchType，1是GiftId
	private int [,] giftArray;
	private Dictionary<int, GiftInfo> giftMap;
	
	public BattleAwardInfo(
		string imgRank,
		int nameId,
		int descId,
		Color labelRankColor,
		Color labelGiftColor,
		int? rangeStart,
		int? rangeEnd,
		int [,] giftArray
		) {
		this.imgRank = imgRank;
		this.nameId = nameId;
		this.descId = descId;
		this.labelRankColor = labelRankColor;
		this.labelGiftColor = labelGiftColor;
		this.rangeStart = rangeStart;
		this.rangeEnd = rangeEnd;
		this.giftArray = giftArray;
		this.giftMap = new Dictionary<int, GiftInfo>();
		// Length counts every element of the 2-D array, so halving it gives the row count when
		// each row has two columns; a duplicate matchType would make Dictionary.Add throw.
		for (int i = 0; i < giftArray.Length / 2; i++) {
			giftMap.Add(giftArray[i, 0], GiftInfoModel.GetGiftInfoById(giftArray[i, 1]));
		}
	}
	
	public GiftInfo GetGiftInfo(int matchType) {
		GiftInfo obj;
		giftMap.TryGetValue(matchType, out obj);
		// An unknown matchType yields a new empty GiftInfo instead of null.
		if (obj == null) {
			obj = new GiftInfo();
		}
		return obj;
	}
	
	public string ImgRank {
		get { return this.imgRank; }
		set { this.imgRank = value; }
	}

	public int NameId {
		get { return this.nameId; }
		set { this.nameId = value; }
	}

	public int DescId {
		get { return this.descId; }
		set { this.descId = value; }
	}

	public Color LabelRankColor {
		get { return this.labelRankColor; }
		set { this.labelRankColor = value; }
	}

	public Color LabelGiftColor {
		get { return this.labelGiftColor; }
		set { this.labelGiftColor = value; }
	}
	
	public int? RangeStart {
		get { return this.rangeStart; }
		set { this.rangeStart = value; }
	}
	
	public int? RangeEnd {
		get { return this.rangeEnd; }
		set { this.rangeEnd = value; }
	}
}
