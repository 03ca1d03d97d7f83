/*
 * The caller's own rank is kept apart from the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResponseRank {
	public ResponseRank(){}

	public EntityRankInfo rankSelf{ get; set;}

	public List<EntityRankInfo> rankList{ get; set;}
}
