/*
 * Status plus AI opponents, each convertible with Convert2PlayerInfo.
 */
using UnityEngine;

public class ResponseRace  {

	public ResponseRace(){}

	public int status{ get; set; }

	public EntityPlayerInfo[] aiArray{ get; set; }
}
