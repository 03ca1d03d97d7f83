/*
 * Holds just an integer status.
 */
using UnityEngine;

public class ResponseRewardUpdate  {
	public ResponseRewardUpdate(){}

	public int status{ get; set;}
}
