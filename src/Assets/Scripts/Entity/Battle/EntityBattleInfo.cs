/*
 * Describes one battle with its time span, status, races and awards. Init must run before the
 * races are used. It clears stored battle-level results when the id differs from
 * GameSettings.LastBattleId, then calls Init on every race in raceList. startTime and endTime are
 * millisecond offsets from Utils.StartTime4Java.
 */
using UnityEngine;
using System.Collections.Generic;

public class EntityBattleInfo  {

	public EntityBattleInfo(){}

	public int id{ get; set;}

	public string name{ get; set;}
	
	public short status { get; set; }
	
	public long startTime { get; set; }
	
	public long endTime { get; set; }
	
	public List<EntityRaceInfo> raceList { get; set; }

	public List<EntityAward> awardList { get; set; }


	private string timeShow;
	/// <summary>
	/// Built once and then cached, so later changes to startTime or endTime do not show here.
	/// </summary>
	public string TimeShow{
		get{
			if (string.IsNullOrEmpty(this.timeShow)) {
				this.timeShow = string.Format("({0:yyyy.MM.dd} ~ {1:yyyy.MM.dd})",
					Utils.StartTime4Java.AddMilliseconds(this.startTime),
					Utils.StartTime4Java.AddMilliseconds(this.endTime));
			}
			return timeShow;
		}
	}

	/// <summary>
	/// Returns {days, hours} until endTime: 2 days 5 h 40 min left gives {2, 5}, and once the end
	/// has passed it gives {0, 0}.
	/// </summary>
	public int[] LeftTime(){
		int days = 0;
		int hours = 0;
		System.DateTime DtTimeNow = System.DateTime.Now;
		System.DateTime DtTimeNo = Utils.StartTime4Java.AddMilliseconds(this.endTime);
		
		System.TimeSpan ts = DtTimeNo - DtTimeNow;
		if (DtTimeNo.CompareTo(DtTimeNow) > 0) {
			days = ts.Days;
			hours = ts.Hours;
		}

		return new int[]{days, hours};
	}
	
	public void Init(){
		int lastBattleId = GameSettings.LastBattleId;
		if (lastBattleId != this.id) {	//揭幕战不一样， 需要重置胜负关系
			LevelInfoModel.ClearResultOfBattleLevel();
			GameSettings.LastBattleId = this.id;
		}
		this.InitRaceList();
	}
	
	public void InitRaceList(){
		if(null != this.raceList){
			foreach(EntityRaceInfo raceInfo in this.raceList){
				raceInfo.Init();
			}
		}
	}

	/// <summary>
	/// Status values outside 1 to 4 make every Is property below false.
	/// </summary>
	private enum StatusEnum {Ready = 1, Playing = 2, Over = 3, End = 4};

	public bool IsReady { get { return this.status == (short)StatusEnum.Ready; } }
	public bool IsPlaying { get { return this.status == (short)StatusEnum.Playing; } }
	/// <summary>
	/// True for both Over and End.
	/// </summary>
	public bool IsOver { get { return this.status == (short)StatusEnum.Over || this.IsEnd; } }
	public bool IsEnd { get { return this.status == (short)StatusEnum.End; } }
}
