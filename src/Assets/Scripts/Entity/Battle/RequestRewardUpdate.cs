/*
 * Has no parameterless constructor, and status is a public field rather than a property.
 */
using UnityEngine;

public class RequestRewardUpdate  {
	public RequestRewardUpdate(int id, string phoneno, int status){
		this.id = id;
		this.phoneno = phoneno;
		this.status = status;
	}

	public int? id{ get; set;}

	public string phoneno{ get; set;}

	public int status;
}
