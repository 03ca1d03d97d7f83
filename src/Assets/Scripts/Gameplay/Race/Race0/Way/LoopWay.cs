/*
 * Closed-loop track. Waypoint 0 carries the full lap length, target indices wrap from the last
 * waypoint back to 0, and distance differences are folded into half a lap either way.
 */
using UnityEngine;

public class LoopWay : RaceWay
{

    /// <summary>
    /// Sets reachCounter to -1, finishWaypoint to 0 and continueOnRaceFinished to true. SingleWay
    /// uses 0, the last counted index and false instead.
    /// </summary>
    public LoopWay(Transform wpContainer, GameObject plane, int laps, SpawPointManager spawpoints)
    :base(wpContainer,plane,laps,spawpoints)
    {
        reachCounter = -1; 
        finishWaypoint = 0;
        continueOnRaceFinished = true;
    }

    /// <summary>
    /// Cumulative distances are chained from waypoint 1 to the last. Waypoint 0 is then recomputed
    /// from the last waypoint, so its distance becomes the whole lap and is used as roadDistance.
    /// Width is the first waypoint's LeftWide plus RightWide, capped at 30; for example 10 plus 25
    /// gives 30.
    /// </summary>
    protected override void InitWaypointInformation()
    {
        int count = waypoints.Length;
        waypoints[0].t = waypoints[0].transform;
        for(int i=1;i<count;i++)
        {
            CaculateWaypointInformation(waypoints[i],waypoints[i-1]);
        }
        CaculateWaypointInformation(waypoints[0],waypoints[count-1]);

        roadWidth = waypoints[0].LeftWide+waypoints[0].RightWide;
        if (roadWidth > 30f)
            roadWidth = 30f;
        roadDistance = waypoints[0].distance;
        Debug.Log("roadWidth:"+roadWidth+",distance:"+roadDistance);
    }

    public override bool CalculateCurrentDistanceByCurrentWaypoint(WMCar_5 car)
    {
        return (car.currentWaypoint == 0 && car.relativeBackWP.z < 0f);
    }

    public override void MoveNext(WMCar_5 car)
    {
        // Wraps past the last index; with 20 waypoints a target of 19 becomes 0.
        car.targetWaypoint = ++car.targetWaypoint >= waypointCount ? 0 : car.targetWaypoint;
        car.OnTargetWaypointChanged();
    }

    public override int GetPrevWaypoint(WMCar_5 car)
    {
        return car.currentWaypoint > 0? 
                   car.currentWaypoint - 1 
                  : waypointCount - 1;
    }

    /// <summary>
    /// Looks ahead by a randomized CreateDistance; past the lap length the distance wraps and the
    /// search restarts at waypoint 1. It finds the first waypoint from the start index whose
    /// cumulative distance reaches pos and takes the one before it as nextWp, wrapping 0 to the
    /// last. If none is found, nextWp stays the last. Always returns true.
    /// </summary>
    public override bool CalculateNextPosition(TrafficInfo info,WMCar hero,int direction)
    {
        int wp =  hero.TargetWaypoint;
        float pos = hero.register.currentDistance + info.CreateDistance;
        if (pos > RoadDistance)
        {
            wp = 1;
            pos -= RoadDistance ;
        }            

        info.nextWp = waypointCount-1;           
        for (int i = wp; i<waypointCount;i++)
        {
            if (waypoints[i].distance >= pos)
            {
                wp = i;
                info.nextWp = i-1;
                if (info.nextWp < 0)
                    info.nextWp = waypointCount - 1;
                break;
            }
        }
        info.nextPosition = GetPositionBetween(info.nextWp,wp,pos,direction,info.GeneratePosition());
        info.nextRotation = waypoints[info.nextWp].t.rotation;

        return true; 
    }


    /// <summary>
    /// Folds the difference into plus or minus half a lap. With a lap of 1000, hero at 950 and AI
    /// at 50, the raw 900 becomes -100, because the AI is 100 ahead across the line.
    /// </summary>
    public override float DiffDistance(float heroDistance, float aiDistance)
    {
        float diff = heroDistance - aiDistance;

        if (diff > roadDistance * 0.5f)
            diff -= roadDistance;
        else if (diff < roadDistance*-0.5f)
            diff += roadDistance;

        return diff;
    }

    /// <summary>
    /// Waypoint 0 reports 0 rather than the full-lap distance that InitWaypointInformation gave it.
    /// </summary>
    public override float GetWaypointDistance(WayPointItem wp)
    {
        if (wp==waypoints[0])
                return 0f;

        return wp.distance;
    }
}
