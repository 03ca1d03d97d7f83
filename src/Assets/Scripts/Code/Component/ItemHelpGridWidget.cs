/*
 * Resets the parent UIDraggablePanel's scroll position when the grid starts.
 */
using UnityEngine;

public class ItemHelpGridWidget : AbstractWidget
{
    public override void Start()
    {
        base.Start();
        transform.parent.GetComponent<UIDraggablePanel>().ResetPosition();
    }
}
