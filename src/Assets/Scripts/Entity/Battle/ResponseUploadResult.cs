/*
 * The old rank may be null; the new rank and status are plain ints.
 */
using UnityEngine;

public class ResponseUploadResult  {
	public ResponseUploadResult(){}

	public int? userId{ get; set; }

	public int? rankOld{ get; set;}

	public int rankNew{ get; set; }

	public int status{ get; set; }
}
