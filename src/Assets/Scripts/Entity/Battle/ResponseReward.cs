/*
 * Wraps a list of EntityReward entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResponseReward {

	public ResponseReward(){}

	public List<EntityReward> rewards{ get; set;}
}
