/*
 * Rank query for a match and type; a negative userId is stored as null and 0 is kept.
 */
using UnityEngine;

public class RequestRank  {

	public RequestRank(){}

	public RequestRank(int matchId, short matchType, int userId){
		this.matchId = matchId;
		this.matchType = matchType;
		if (userId >= 0) {
			this.userId = userId;
		} else {
			this.userId = null;
		}
	}

	public int matchId{ get; set;}

	public short matchType{ get; set;}

	public int? userId{ get; set; }
}
