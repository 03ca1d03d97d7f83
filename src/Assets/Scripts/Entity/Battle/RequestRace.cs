/*
 * Race request data. A negative userId becomes null but 0 is kept, unlike EntityUserInfo, which
 * also turns 0 into null.
 */
using UnityEngine;

public class RequestRace  {

	public RequestRace(){}

	public RequestRace(int userId, int battleId, short matchType, string carType){
		if(userId >= 0){
			this.userId = userId;
		} else {
			this.userId = null;
		}
		this.matchId = battleId;
		this.matchType = matchType;
		this.carType = carType;
	}

	public int? userId{ get; set; }

	public int matchId{ get; set; }

	public short matchType{ get; set; }

	public string carType{ get; set; }
}
