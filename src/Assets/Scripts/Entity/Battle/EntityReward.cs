/*
 * A won reward; InitInfo fills in its mode info and gift id.
 */
using UnityEngine;

public class EntityReward  {

	public EntityReward(){}

	public int id{ get; set;}

	public int matchId{ get; set; }

	public string matchName{ get; set;}

	public short matchType{ get; set; }

	public int pos{ get; set; }

	public int status{ get; set; }

	public string phoneno{ get; set; }

	public ModeInfo modeInfo { get; set;}
	
	public int giftId { get; set;}

	public void InitInfo(){
		this.modeInfo = ModeInfoModel.GetModeInfo (this.matchType);
		// pos is zero-based, so rank pos + 1 is looked up; pos 0 takes the first-rank award.
		this.giftId = BattleAwardInfoModel.GetAwardInfoByRank (this.pos + 1).GetGiftInfo (matchType).Id;
	}
}
