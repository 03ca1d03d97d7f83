/*
 * Turns the active children of this object into a wrapping vertical list built on NGUI's
 * UICenterOnChild. Start records the parent's starting position and lays the children out 90 units
 * apart. Each frame, Update compares the first item's y with how far the parent has moved, then
 * moves either the first item to the end or the last item to the front. With more than four items
 * it also recenters on the fourth item after five seconds without a press.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScrollingController : UICenterOnChild
{
  private const float MOVE_TIMER_INTERVAL = 5;
  
  private Transform parentTrans;
  private Vector3 orgParentPosition;
  
  public Transform[] mChildren;   // Sorted list of children
  private int mCount = 0;         // Required, because mChildren.Length can be zero.
  public Transform firstChild;
  
  private float mItemHeight;
  private float moveTime;
  
	private void Start()
	{
		Transform trans = transform;
    parentTrans = trans.parent;
    orgParentPosition = parentTrans.localPosition;
    
    // This is set before UpdateItems because GetTransforms lays the items out with this spacing;
    // Update also needs the parentTrans captured above.
    mItemHeight = 90;
    moveTime = 0f;
    
    UpdateItems();
	}
	
	public void UpdateItems()
	{
		Transform trans = transform;
		this.GetTransforms(trans);
		
		firstChild = mCount > 0 ? this.mChildren[0] : null;
	}
	
  /// <summary>
  /// Get all the children and sort them by name if necessary.
  /// </summary>
  public void GetTransforms(Transform trans)
  {
  	List<Transform> listChild = new List<Transform>();
  	
    mCount = trans.childCount;
		
    // Inactive children are skipped, and mCount is reset to the number of active children kept.
    for (int i = 0; i < mCount; ++i) {
      Transform ta = trans.GetChild(i);
      if(ta.gameObject.activeSelf) {
      	listChild.Add(ta);
      }
    }
    
    // Ordering is by name string, so a child named 10 sorts before one named 2.
    listChild.Sort(delegate(Transform a, Transform b) { return a.name.CompareTo(b.name); });
    
    mChildren = listChild.ToArray();
    mCount = mChildren.Length;
    
    // Each item is placed one item height below the previous one, starting from wherever the first
    // sorted child already sits.
    for (int i = 1; i < mCount; ++i) {
      Vector3 vo = mChildren[i - 1].localPosition;
      vo.y -= mItemHeight;
      mChildren[i].localPosition = vo;
    }
  }
  
  /// <summary>
  /// 将末尾项移至开头
  /// </summary>
  private void MoveItem2First()
  {
  	Transform itemLast = mChildren[mCount - 1];
		Vector3 posFirst = mChildren[0].localPosition;
    posFirst.y += mItemHeight;
    itemLast.localPosition = posFirst;
    
    for (int i = mCount - 1; i > 0; --i) {
    	mChildren[i] = mChildren[i-1];
    }
    mChildren[0] = itemLast;
    firstChild = this.mChildren[0];
  }
  
  /// <summary>
	/// 将头部项移至末尾
	/// </summary>
  private void MoveItem2Last()
  {
  	Transform itemFirst = mChildren[0];
		Vector3 posLast = mChildren[mCount - 1].localPosition;
    posLast.y -= mItemHeight;
    itemFirst.localPosition = posLast;
    
    for (int i = 0; i < mCount - 1; ++i) {
    	mChildren[i] = mChildren[i+1];
    }
    mChildren[mCount - 1] = itemFirst;
    firstChild = this.mChildren[0];
  }

  void Update ()
	{
		if (firstChild == null) {
			return;
		}
		// posY is the parent's upward movement from its start, negated and rounded. Example with a
		// height of 90: the first item at 0 and the parent moved up by 90 gives posY -90, and 0 -
		// 90 >= -90 sends the first item to the end.
		float posY = Mathf.RoundToInt(-(this.parentTrans.localPosition.y - orgParentPosition.y));
		float firstItemY = firstChild.localPosition.y;
		if ((firstItemY - mItemHeight) >= posY) {
			MoveItem2Last();
		} else if (firstItemY < posY) {
			MoveItem2First();
		}
		
		// Only lists of more than four items auto-scroll, and holding a press resets the
		// five-second timer.
		if (mCount > 4) {
			if (false == mDrag.mPressed) {
				this.moveTime += Time.deltaTime;
				if (this.moveTime > MOVE_TIMER_INTERVAL) {
					AutoMove();		
					this.moveTime = 0f;
				}
			} else {
				this.moveTime = 0f;
			}
		}
	}
	
  protected void AutoMove() {
		closestObj = mChildren[3];
		Recenter();
  }
}
