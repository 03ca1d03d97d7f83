/*
 * One leaderboard row: optional position, icon, name, car, score, time and phone number.
 */
using UnityEngine;

public class EntityRankInfo {
	
	public EntityRankInfo(){}
	
	public int? pos{ get; set; }

	public int icon { get; set; }
	
	public string name{ get; set; }
	
	public string carId{ get; set; }
	
	public int score{ get; set;}
	
	public int time{ get; set; }

	public string phoneno { get; set; }
}
