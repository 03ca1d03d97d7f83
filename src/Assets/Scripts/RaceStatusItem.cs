/*
 * Base state of the race state machine. Each state holds the manager and the status it advances
 * to, and MoveStatusNext asks the manager to switch there. Every hook does nothing by default.
 */
using UnityEngine;

public class RaceStatusItem  {
	protected RaceManager mgr;
	protected RaceStatus next;

	public RaceStatusItem(RaceManager mgr, RaceStatus next)  {
		this.mgr = mgr;
		this.next = next;
	}

	protected void MoveStatusNext()  {
		mgr.SwitchStatus(next);
	}

	public virtual void Enter(RaceStatus f)  {
	}

	public virtual void Leave(RaceStatus to)  {
	}

	public virtual void Update()  {
	}

	public virtual void Suspend()  {
	}

	public virtual bool IsSuspended()  {
		return false;
	}

	public virtual void Continue()  {
	}
}
