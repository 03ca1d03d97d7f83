/*
 * Carries only a user id, null when negative.
 */
using UnityEngine;

public class RequestReward  {

	public RequestReward(){}

	public RequestReward(int userId){
		if(userId >= 0){
			this.userId = userId;
		} else{
			this.userId = null;
		}
	}

	public int? userId{ get; set;}
}
