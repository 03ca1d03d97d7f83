/*
 * Bundles the match, user, car, score and time of a finished race.
 */
using UnityEngine;

public class RequestUploadResult {

	public RequestUploadResult(){}

	public int matchId{ get; set; }

	public short matchType{ get; set; }

	public EntityUserInfo user{ get; set; }

	public EntityCarInfo car{ get; set; }

	public int score{ get; set; }

	public int time{ get; set; }
}
