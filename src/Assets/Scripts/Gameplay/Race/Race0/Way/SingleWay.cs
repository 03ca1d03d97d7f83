/*
 * Open track from start to end with no distance wrapping. The last waypoint is dropped from
 * waypointCount after initialisation, and traffic placement fails past the road's end instead of
 * wrapping.
 */
using UnityEngine;


public class SingleWay : RaceWay
{
    /// <summary>
    /// Runs after the base constructor, so Init used all waypoints. With 12 waypoints,
    /// waypointCount becomes 11 and finishWaypoint 10.
    /// </summary>
    public SingleWay(Transform wpContainer, GameObject plane, int laps, SpawPointManager spawpoints)
    :base(wpContainer,plane,laps,spawpoints)
    {
        reachCounter = 0;
        waypointCount--;
        finishWaypoint = waypointCount-1;
        continueOnRaceFinished = false;
    }

    /// <summary>
    /// waypointCount still counts every waypoint here, so roadDistance is the distance at the
    /// second-to-last waypoint. With 12 waypoints that is index 10, the one the constructor then
    /// makes finishWaypoint.
    /// </summary>
    protected override void InitWaypointInformation()
    {
        waypoints[0].t = waypoints[0].transform;
        for(int i=1;i<waypointCount;i++)
        {
            CaculateWaypointInformation(waypoints[i],waypoints[i-1]);
        }


        roadWidth = waypoints[0].LeftWide+waypoints[0].RightWide;

        if (roadWidth > 30f)
            roadWidth = 30f;

        roadDistance = waypoints[waypointCount - 2].distance;
        Debug.Log("roadWidth:"+roadWidth+",distance:"+roadDistance);
    }

    /// <summary>
    /// Advances the target while it is below waypointCount; after that, calls OnEndOfTheWay.
    /// </summary>
    public override void MoveNext(WMCar_5 car)
    {
        if (car.targetWaypoint < waypointCount)
        {
            car.targetWaypoint++;
            car.OnTargetWaypointChanged();
        }
        else
        {
            car.OnEndOfTheWay();
        }            
    }

    /// <summary>
    /// Stays at 0 on the first waypoint instead of wrapping.
    /// </summary>
    public override int GetPrevWaypoint(WMCar_5 car)
    {
        if(car.currentWaypoint > 0)
            return car.currentWaypoint - 1;
        return car.currentWaypoint;
    }

    /// <summary>
    /// Same search as LoopWay, but returns false when the look-ahead passes RoadDistance and clamps
    /// nextWp at 0.
    /// </summary>
    public override bool CalculateNextPosition(TrafficInfo info,WMCar hero,int direction)
    {
        int wp =  hero.TargetWaypoint;
        float pos = hero.register.currentDistance + info.CreateDistance;
        if (pos > RoadDistance)
        {
            return false;
        }            

        info.nextWp = waypointCount-1;           
        for (int i = wp; i<waypointCount;i++)
        {
            if (waypoints[i].distance >= pos)
            {
                wp = i;
                info.nextWp = i-1;
                if (info.nextWp < 0)
                    info.nextWp = 0;
                break;
            }
        }
        info.nextPosition = GetPositionBetween(info.nextWp,wp,pos,direction,info.GeneratePosition());
        info.nextRotation = waypoints[info.nextWp].t.rotation;

        return true; 
    }
}
