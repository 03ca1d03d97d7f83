/*
 * Tracks one car's race progress, lap times, pickups and lives, and RaceManager orders cars by
 * comparing these records with Behind. CheckFinished turns start-line crossings into laps,
 * UpdateCurrentTime adds each frame to the current lap's time, and Reset restores the values
 * captured at construction.
 */
using UnityEngine;

/// 竞速信息
public class RaceRegister
{
	public enum LapStatus
	{
		Racing = 0,
		NewLap = 1,
		Finished = 2
	}
	
	public VehicleInfo vehicle;
	public bool  finished;
	public bool reverse;				//倒退
	public int currentLap;				//当前圈数
	public float currentDistance;		//到起点的距离
	public float passDistance;			//当前圈走过的距离
	public float leftDistance;			//距离头名的距离
	public int standing;				//名次
	public float[] timeRecords = new float[RaceConst.MAX_CIRCLES];
	public int coins;					//收集的金币
	public float totalTime;				//总时间
	public int nitroFireCount;
	public int magnentFireCount;
	public int dashFireCount;
	public int destoryCars;
	public float driftDistance;
	public int lifeCount = 3;
	public float n2oDistance;

	public int reachCounter = -1;		//正常-1，进入终点+1，入了起点-1
	
	private int savedReachCounter;		//初始化时reachCounter的值
	private int crashPower;				//撞击等级

	/// <summary>
	/// crashPower is the vehicle's engine crashPower plus 1, added to the base 3 lives: an engine
	/// crashPower of 2 gives 6 lives, and Reset recomputes the same total.
	/// </summary>
	public RaceRegister(VehicleInfo vehicle, int reachCounter)
	{
		this.vehicle = vehicle;
		this.savedReachCounter = this.reachCounter = reachCounter;
		this.crashPower = vehicle.engineData.crashPower + 1;		// 总生命里再次获取加上车的生命值
		this.lifeCount += this.crashPower;
	}
	
	public void Reset()
	{
		for (int i = 0; i < RaceConst.MAX_CIRCLES; i++)
		{
			timeRecords[i] = 0;
		}
		
		finished = false;
		reverse = false;
		reachCounter = savedReachCounter;
		currentLap = 0;
		currentDistance = 0;
		leftDistance = 0;
		coins = 0;
		totalTime = 0;
		nitroFireCount = 0;
		magnentFireCount = 0;
		dashFireCount = 0;
		destoryCars = 0;
		driftDistance = 0;
		lifeCount = 3 + crashPower;
		n2oDistance = 0f;
	}
	
	/// <summary>
	/// 更新当前圈的时间
	/// </summary>
	public void UpdateCurrentTime()
	{
		if (finished)
			return;
		timeRecords[currentLap] += Time.deltaTime;
	}
	
	/// <summary>
	/// 当timeup时,没开始跑最后一圈
	/// </summary>
	public void ForceFinished(float lapDistance)
	{
		if (finished)
			return;
		finished = true;
		// processed on update
		timeRecords[currentLap] += 2;
		
		// Extrapolates a full-lap time from the partial lap after adding 2 seconds. For example,
		// 40 s over 500 units of a 1000-unit lap becomes 42 × 1000 / 500 = 84 s, which is copied
		// into the current lap and every remaining lap.
		float time = timeRecords[currentLap] * lapDistance / currentDistance;
		for (int i = currentLap; i < RaceManager.levelConfig.circles; i++)
		{
			timeRecords[i] = time;
		}
		UpdateTotalTime();
	}
	
	/// <summary>
	/// 更新总时间
	/// </summary>
	public void UpdateTotalTime()
	{
		totalTime = 0;
		for (int i = 0; i < RaceManager.levelConfig.circles; i++)
		{
			totalTime += timeRecords[i];
		}
	}
	
	/// <summary>
	/// 检查是否获得条件
	/// </summary>
	public LapStatus CheckFinished(int direction)
	{
		// direction is added to reachCounter, so a reverse crossing subtracts and needs an extra
		// forward crossing to undo it. Starting from 0 with three circles, each forward crossing
		// reaches 1, completes a lap and resets to 0, and the third crossing makes currentLap 3
		// and finishes. From the default of -1, the first crossing only brings the counter to 0.
		reachCounter += direction;
		if (reachCounter >= 1)		// 到达起点一次,算完成一圈
		{
			currentLap = currentLap + 1;
			if (currentLap >= RaceManager.levelConfig.circles)
			{
				finished = true;
				UpdateTotalTime();
				return LapStatus.Finished;
			}
			else
			{
				reachCounter = 0;
				return LapStatus.NewLap;
			}
		}
		return LapStatus.Racing;
	}
	
	/// <summary>
	/// Finished cars rank ahead of unfinished ones. Two finished cars compare totalTime, and two
	/// unfinished cars compare leftDistance, where the larger value means behind.
	/// </summary>
	public bool Behind(RaceRegister register)
	{
		if (finished)
		{
			if (register.finished)
				return totalTime > register.totalTime;
			else 
				return false;
		}
		if (register.finished)
			return true;
		return leftDistance > register.leftDistance;
	}

	public void Show()
	{
		Debug.Log("register:" + vehicle.carId + "," + currentLap.ToString() + " ----"  + finished
			+ " - " + leftDistance + " +++" + totalTime);
	}
}
