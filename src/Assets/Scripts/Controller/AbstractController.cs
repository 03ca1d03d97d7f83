/*
 * Base for screen controllers. It keeps one static stack of open controllers, whose top receives
 * the Escape key, and a static registry of colliders that popups have switched off. A controller
 * enters the stack through PushView and leaves it through Remove, optionally taking the screens
 * above it, and releases any colliders it still holds on removal. Collider locking is shared: the
 * first holder disables a collider, which is re-enabled only once no live holder remains, so
 * overlapping popups do not re-enable each other's inputs.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * 所有界面控制器的基类
 * 界面按打开的先后压入一个共享的栈，返回键交给栈顶的界面处理
 */
public abstract class AbstractController : MonoBehaviour
{
	// 所有界面共享的控制器栈，栈顶是当前界面
	private static List<AbstractController> controllerStack = new List<AbstractController>();

	// 被关掉的碰撞体及关掉它的界面（对话框等），都放开后恢复
	private static Dictionary<Collider, List<AbstractController>> colliderHolders = new Dictionary<Collider, List<AbstractController>>(ReferenceEqualityComparer.Instance);

	// 返回键每帧只处理一次
	private static int frameBackHandled = -1;

	// 上层界面被整体移除时仍保留，由自己移除
	private bool isRetained = false;

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && frameBackHandled != Time.frameCount)
		{
			AbstractController top = TopController;
			if (null != top)
			{
				frameBackHandled = Time.frameCount;
				top.Back(null);
			}
		}
	}

	public virtual void Back(GameObject button)
	{
	}

	/** 栈顶（当前）的界面，已销毁的界面出栈 */
	public static AbstractController TopController
	{
		get
		{
			// Destroyed Unity objects test false, so controllers destroyed without Remove are
			// dropped lazily here.
			while (controllerStack.Count > 0 && !controllerStack[controllerStack.Count - 1])
			{
				controllerStack.RemoveAt(controllerStack.Count - 1);
			}
			if (controllerStack.Count == 0)
			{
				return null;
			}
			return controllerStack[controllerStack.Count - 1];
		}
	}

	/** 打开的界面压栈，成为当前界面 */
	public void PushView(AbstractController controller)
	{
		if (null == controller)
		{
			return;
		}
		// Pushing a controller that is already present moves it to the top instead of duplicating
		// it.
		controllerStack.RemoveAll(item => ReferenceEquals(item, controller));
		controllerStack.Add(controller);
	}

	/** 标题栏的返回按钮：栈顶（当前）的界面返回，由它自己出栈 */
	public AbstractController PopView()
	{
		// Back is expected to remove the controller; this method only triggers it.
		AbstractController top = TopController;
		if (null != top)
		{
			top.Back(null);
		}
		return top;
	}

	/** 上层界面整体移除时保留本界面 */
	public void Retain()
	{
		isRetained = true;
	}

	public void Remove()
	{
		Remove(false);
	}

	/**
	 * 界面出栈并销毁
	 * withAbove: 连同在它之上打开的界面一起移除（切换场景时），保留的界面除外
	 */
	public void Remove(bool withAbove)
	{
		int index = controllerStack.FindIndex(item => ReferenceEquals(item, this));
		if (withAbove && index >= 0)
		{
			// A copy, because each above.Remove changes the stack. A controller not on the stack
			// (index -1) skips this step.
			List<AbstractController> aboveList = controllerStack.GetRange(index + 1, controllerStack.Count - index - 1);
			foreach (AbstractController above in aboveList)
			{
				// Retained screens and already destroyed ones are left alone.
				if (above && !above.isRetained)
				{
					above.Remove();
				}
			}
		}
		controllerStack.RemoveAll(item => ReferenceEquals(item, this));
		ReleaseAllInputs();
		if (this)
		{
			Destroy(gameObject);
		}
	}

	public void EnableStoreView()
	{
		EnableInput(GameObject.FindGameObjectWithTag(Constant.TAG_VIEW_STORE));
	}

	public void DisableStoreView()
	{
		DisableInput(GameObject.FindGameObjectWithTag(Constant.TAG_VIEW_STORE));
	}

	public void EnableLevelView()
	{
		LevelView levelView = (LevelView)FindObjectOfType(typeof(LevelView));
		if (null != levelView)
		{
			EnableInput(levelView.gameObject);
		}
	}

	public void DisableLevelView()
	{
		LevelView levelView = (LevelView)FindObjectOfType(typeof(LevelView));
		if (null != levelView)
		{
			DisableInput(levelView.gameObject);
		}
	}

	public void ShowLevelView()
	{
		LevelView levelView = (LevelView)FindObjectOfType(typeof(LevelView));
		if (null != levelView)
		{
			levelView.ShowPanMain();
		}
	}

	public void HideLevelView()
	{
		LevelView levelView = (LevelView)FindObjectOfType(typeof(LevelView));
		if (null != levelView)
		{
			levelView.HidePanMain();
		}
	}

	/** 赛车界面上的4s店赛车恢复转动 */
	public void EnableCarView()
	{
		CommonController commonController = SceneConstant.CommonController;
		if (null != commonController && null != FindObjectOfType(typeof(CarView)))
		{
			commonController.EnableView();
		}
	}

	/** 赛车界面上的4s店赛车不能转动（对话框在上面时） */
	public void DisableCarView()
	{
		CommonController commonController = SceneConstant.CommonController;
		if (null != commonController && null != FindObjectOfType(typeof(CarView)))
		{
			commonController.DisableView();
		}
	}

	/** 关闭时是否要恢复4s店的赛车：关卡选择和排位赛界面隐藏赛车，其余界面显示 */
	public bool IsNeedSwitchCarView()
	{
		return null == FindObjectOfType(typeof(LevelView)) && null == FindObjectOfType(typeof(BattleLevelView));
	}

	/** 关掉界面上所有按钮的碰撞体（本界面放开之前不恢复） */
	private void DisableInput(GameObject view)
	{
		if (null == view)
		{
			return;
		}
		// Clears destroyed holders first, so a stale claim does not keep a collider registered.
		ReleaseInputs();
		foreach (Collider collider in view.GetComponentsInChildren<Collider>(true))
		{
			List<AbstractController> holders;
			if (colliderHolders.TryGetValue(collider, out holders))
			{
				if (!holders.Contains(this))
				{
					holders.Add(this);
				}
			}
			else if (collider.enabled && !collider.transform.IsChildOf(transform))
			{
				// Only colliders that are enabled and outside this controller's own hierarchy are
				// switched off. Ones already disabled elsewhere stay untracked, so they are never
				// turned on later.
				collider.enabled = false;
				colliderHolders[collider] = new List<AbstractController> { this };
			}
		}
	}

	/** 放开本界面关掉的碰撞体，没有别的界面关着的就恢复 */
	private void EnableInput(GameObject view)
	{
		if (null == view)
		{
			return;
		}
		foreach (Collider collider in view.GetComponentsInChildren<Collider>(true))
		{
			List<AbstractController> holders;
			if (colliderHolders.TryGetValue(collider, out holders))
			{
				// Drops only this controller's claim; ReleaseInputs turns the collider back on
				// only if no other controller still holds it.
				holders.RemoveAll(holder => ReferenceEquals(holder, this));
			}
		}
		ReleaseInputs();
	}

	/** 放开本界面关掉的所有碰撞体（界面移除时） */
	private void ReleaseAllInputs()
	{
		foreach (List<AbstractController> holders in colliderHolders.Values)
		{
			holders.RemoveAll(holder => ReferenceEquals(holder, this));
		}
		ReleaseInputs();
	}

	/** 恢复不再被任何（还在的）界面关着的碰撞体 */
	private static void ReleaseInputs()
	{
		// Iterates a copy of the keys because entries are removed inside the loop.
		foreach (Collider collider in new List<Collider>(colliderHolders.Keys))
		{
			List<AbstractController> holders = colliderHolders[collider];
			holders.RemoveAll(holder => !holder);
			if (holders.Count == 0)
			{
				colliderHolders.Remove(collider);
				// The collider itself may have been destroyed; its entry is still dropped.
				if (collider)
				{
					collider.enabled = true;
				}
			}
		}
	}
}
