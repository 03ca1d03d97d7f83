/*
 * Resets the parent UIDraggablePanel's scroll position once the grid starts.
 */
using UnityEngine;
public class ItemScrollGridWidget : AbstractWidget {
	public override void Start(){
		base.Start();
		transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();	
		}
}
