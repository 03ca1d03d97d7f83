using UnityEngine;
using System.Collections.Generic;

/**
 * 所有控件的基类
 */
public abstract class AbstractWidget : MonoBehaviour
{
	// 位置按屏幕比例适配
	public bool needAdapt = true;

	// 大小按屏幕比例缩放
	public bool needScale = true;

	/// <summary>
	/// Guards against scaling twice: with a ratio of 1.5, a second pass would give 2.25.
	/// </summary>
	private bool isAdapted = false;

	private bool isEnable = true;

	// 新手指引的指针
	private ItemGuideWidget itemGuide;

	public virtual void Start()
	{
		AdaptView();
	}

	/** 按屏幕比例适配位置和大小，只做一次 */
	public void AdaptView()
	{
		if (isAdapted)
		{
			return;
		}
		isAdapted = true;
		if (needAdapt)
		{
			// Only x and y follow the screen ratios; z keeps its value.
			transform.localPosition = Vector3.Scale(transform.localPosition, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1f));
		}
		if (needScale)
		{
			transform.localScale = Vector3.Scale(transform.localScale, new Vector3(Constant.ratioChanged, Constant.ratioChanged, 1f));
		}
	}

	public virtual void Show()
	{
		gameObject.SetActive(true);
	}

	public virtual void Hide()
	{
		gameObject.SetActive(false);
	}

	/** 不接受点击 */
	public virtual void Disabled()
	{
		isEnable = false;
		// Only colliders on this object are switched off, not those on its children.
		foreach (Collider collider in GetComponents<Collider>())
		{
			collider.enabled = false;
		}
	}

	/** 接受点击 */
	public virtual void Enabled()
	{
		isEnable = true;
		foreach (Collider collider in GetComponents<Collider>())
		{
			collider.enabled = true;
		}
	}

	/** 移出屏幕 */
	public virtual void OutView()
	{
		SwitchWidget[] sw = GetComponents<SwitchWidget>();
		// A SwitchWidget handling itself hides, rather than handing off to itself.
		if (sw.Length > 0 && sw[0] != this)
		{
			sw[0].Out();
		}
		else
		{
			Hide();
		}
	}

	/** 移入屏幕 */
	public virtual void InView()
	{
		SwitchWidget[] sw = GetComponents<SwitchWidget>();
		if (sw.Length > 0 && sw[0] != this)
		{
			sw[0].In();
		}
		else
		{
			Show();
		}
	}

	/** 控件还在并且可点击 */
	public bool IsEnable
	{
		get
		{
			// `this` is false once the object is destroyed, so a destroyed widget reports not
			// enabled.
			return this && isEnable;
		}
	}

	/** 点击响应 */
	public void SetDelegate(UIEventListener.VoidDelegate del)
	{
		// Assignment replaces any earlier click handler.
		UIEventListener.Get(gameObject).onClick = del;
	}

	/** 代为点击：调用点击响应 */
	public void DelClick(GameObject button)
	{
		// Only the first listener is tried, and it receives this widget's object, not the button
		// passed in.
		foreach (UIEventListener listener in GetComponents<UIEventListener>())
		{
			if (null != listener.onClick)
			{
				listener.onClick(gameObject);
			}
			break;
		}
	}

	public void Remove()
	{
		// Cleared now because Destroy takes effect at the end of the frame; until then IsEnable
		// already reads false.
		isEnable = false;
		Destroy(gameObject);
	}

	public void SetAlpha(float alpha)
	{
		foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
		{
			widget.alpha = alpha;
		}
	}

	/** 设置位置（按屏幕比例适配） */
	public void SetPos(Vector3 pos)
	{
		if (needAdapt)
		{
			pos = Vector3.Scale(pos, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1f));
		}
		transform.localPosition = pos;
	}

	/**
	 * 显示新手指引：指定的部分（null为全部）提到遮罩（minDepth）之上，并在控件上放上指引的箭头和提示
	 * direction: 1左 2上 3右 4下，其余无箭头；tipId为null时只突出显示，不带箭头和文字
	 */
	public virtual void ShowGuide(List<string> objNameList, int minDepth, int direction = 0, int? tipId = null, UIEventListener.VoidDelegate delGuide = null, Vector3[] offset = null)
	{
		int depthTop = minDepth;
		foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
		{
			if (null == objNameList || objNameList.Contains(widget.name))
			{
				// Depth 3 with minDepth 100 becomes 103. Widgets outside the list still count
				// towards depthTop, and the guide goes one above it. HideGuide undoes this only
				// when given the same list and minDepth.
				widget.depth += minDepth;
			}
			depthTop = Mathf.Max(depthTop, widget.depth);
		}
		if (null != itemGuide)
		{
			itemGuide.Remove();
		}
		UIWidget[] ownWidgets = GetComponents<UIWidget>();
		// The guide's particle uses this object's own widget, or else the first one found in its
		// children.
		UIWidget particleWidget = (ownWidgets.Length > 0) ? ownWidgets[0] : GetComponentInChildren<UIWidget>();
		BoxCollider box = GetComponent<BoxCollider>();
		Vector3 boxSize = (null != box) ? box.size : Vector3.zero;
		itemGuide = ItemGuideWidget.Create(gameObject, transform.localPosition, depthTop + 1, boxSize, particleWidget, direction, tipId, delGuide);
		// The offset is used only when there is a tip.
		if (null != offset && tipId != null)
		{
			itemGuide.AdjustPosition(offset);
		}
	}

	/** 关闭新手指引：恢复深度并移除指引 */
	public virtual void HideGuide(List<string> objNameList, int minDepth)
	{
		foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
		{
			if (null == objNameList || objNameList.Contains(widget.name))
			{
				widget.depth -= minDepth;
			}
		}
		if (null != itemGuide)
		{
			itemGuide.Remove();
			itemGuide = null;
		}
	}
}
