/*
 * A power-up with a limited count and a running time. FireProp spends one charge and sets progress
 * to the full time. UpdateStatus counts progress down each frame and calls EndProp once it drops
 * below zero, and EndProp runs the subclass end step and tells the car. Subclasses supply only the
 * start and end effects.
 */
using System.Timers;
using UnityEngine;
using fastJSON;

public class RandomProp {
	public RaceConst.RandomProperty type;
	public bool isManual;
	public int count;
	public float fullTime, progress;
	public WMCar car;
	
	public RandomProp(WMCar car, RaceConst.RandomProperty type , int count , float fulltime , bool manual) {
		this.type = type;
		this.car = car;
		this.progress = 0;
		this.count = count;
		this.fullTime = fulltime;
		this.isManual = manual;
	}

	public virtual void Reset() {
		// Only a running prop is ended; an idle one is left as it is.
		if(progress > 0) {
			progress = 0;
			EndProp();
		}
	}
	
	public void Refresh(int newCount) {
		count = newCount;
	}
	
	public float GetProgress() {
		// Fraction of time left: 2.5 of 5 seconds gives 0.5.
		return progress/fullTime;
	}
	
	public void UpdateStatus(float deltaTime) {
		if(progress > 0) {
			progress -= deltaTime;
			if(progress < 0) {
				EndProp();
			}
		}
	}
	
	public void FireProp() {
		// Refused while the prop is still running or when no charges are left.
		if(count > 0 && progress <= 0) {
			count--;
			progress = fullTime;
			FirePropImp();
		}
	}
	
	public void EndProp() {
		progress = 0;
		EndPropImp();
		// The car is told after the subclass effect has ended.
		car.FinishedRandomProperty( this );
	}
	
	protected virtual void FirePropImp() {
		Debug.Log("FirePropImp");
	}
	
	protected virtual void EndPropImp() {
		Debug.Log("StopPropImp");
    }

    public virtual void Interrupted()
    {
        // Only clears the timer: no end effect runs and the car is not told.
        progress = 0;
    }
}
