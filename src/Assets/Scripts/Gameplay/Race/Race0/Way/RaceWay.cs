/*
 * Shared track base built from the waypoint children of a container. CreateWay picks the forward
 * or reverse waypoint set and lap plane by road direction. It then builds a LoopWay or SingleWay
 * according to the WayPointManager's loop flag. The constructor sorts waypoints by numeric name
 * and lets the subclass compute distances, angles, width and length. It also places the lap-font
 * prefab that UpdateLapPlane swaps as laps change. Cars and traffic query the track through the
 * virtual methods, whose base versions are inert defaults, and through GetPositionBetween.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public abstract class RaceWay{

    private const int SPAWN_ROW_SPACE = 10;

	private static UnityEngine.Vector2 lapPlaneOffset = Vector2.zero;

    public WayPointItem[] waypoints;
	public int waypointCount;

    public float roadWidth;
    public float roadDistance;

	public int reachCounter = -1;
    public int finishWaypoint;

    private GameObject lapFontObj;
    private GameObject lapPlaneObj;
    private Transform waypointContainer;	

    private Transform startPoint;
    public bool continueOnRaceFinished;

    private int laps;
    private SpawPointManager spawpoints;
	
    /// <summary>
    /// Order matters. waypointCount is set before InitWaypointInformation, which subclasses rely
    /// on, and startPoint is read after it because Init fills waypoints[0].t. Subclass constructor
    /// bodies run only after this, so any change they make to waypointCount is not seen by Init.
    /// </summary>
    public RaceWay(Transform wpContainer, GameObject plane, int laps, SpawPointManager spawpoints)
    {
        plane.SetActive(true);
        this.lapPlaneObj = plane;
        lapFontObj  = ShowLap(lapPlaneObj.transform,0);
		this.waypointContainer = wpContainer;
		this.waypoints = FillWaypoints();
		this.waypointCount = waypoints.Length;
        this.spawpoints = spawpoints;
		
		this.InitWaypointInformation();
        this.startPoint = waypoints[0].t;
        this.laps = laps;
	}

    /// <summary>
    /// Indexed by lap: 0 to 2 for the lap being run and 3 for the finish.
    /// </summary>
    static readonly string[] lapsFont = new string[]{"Prefab/Font/Start","Prefab/Font/Lap2","Prefab/Font/Lap3","Prefab/Font/Finish"};
			
	/// <summary>
	/// For a non-loop way the other lap plane is also activated and turned 180 degrees. It is then
	/// pushed 2 units along its new forward and given the finish font.
	/// </summary>
	public static RaceWay CreateWay(RaceConfig levelConfig,RaceResource res)
	{
		Transform wpObj;
        GameObject planeObj;
        GameObject reverseplaneObj;
        if (levelConfig.direction == RaceConst.RoadDirection.Positive)
        {
            wpObj = res.waypointContainer;
            planeObj = res.lapPlane;
            reverseplaneObj = res.lapPlaneReverse;
        }
        else
        {
            planeObj = res.lapPlaneReverse;
            wpObj = res.waypointContainerReverse;
            reverseplaneObj = res.lapPlane;
        }

        wpObj.gameObject.SetActive(true);
        WayPointManager spanpoints = wpObj.gameObject.GetComponent<WayPointManager>();

		if (spanpoints.loop)
        {
            return new LoopWay(wpObj,planeObj,levelConfig.circles,spanpoints.spawpoints);
        }
        else
        {
            reverseplaneObj.SetActive(true);
            reverseplaneObj.transform.Rotate(0f,180f,0f);
            reverseplaneObj.transform.position += reverseplaneObj.transform.forward * 2f;
            ShowLap(reverseplaneObj.transform,3);
            return new SingleWay(wpObj,planeObj,levelConfig.circles,spanpoints.spawpoints);
        }
	}
		
    /// <summary>
    /// Distance is cumulative along the waypoint chain. Angle is the turn from prev to item, signed
    /// by the cross product's y: prev facing +z and item facing +x gives +90, and the reverse gives
    /// -90.
    /// </summary>
    protected void CaculateWaypointInformation(WayPointItem item,WayPointItem prev)
    {
        item.t = item.transform;
        item.distance = prev.distance + Vector3.Distance(item.t.position,prev.t.position);
        item.angle = Vector3.Angle(prev.t.forward,item.t.forward) * Mathf.Sign(Vector3.Cross(prev.t.forward,item.t.forward).y);
    }
	
    /// <summary>
    /// Waypoint names must parse as integers. Ordering is numeric, so 10 follows 9, and
    /// Convert.ToInt32 throws on any other name.
    /// </summary>
    private WayPointItem[] FillWaypoints()
    {
		List<Component> wp = new List<Component>(waypointContainer.GetComponentsInChildren(typeof(WayPointItem)));
		List<WayPointItem> wpItem = wp.ConvertAll<WayPointItem>(delegate(Component c) {return c as WayPointItem;});
		wpItem.Sort ( delegate(WayPointItem a, WayPointItem b) {return System.Convert.ToInt32(a.name).CompareTo(System.Convert.ToInt32(b.name));});
				
		return wpItem.ToArray();
    }
	
	protected virtual void InitWaypointInformation(){}

    /// <summary>
    /// Returns the position of the spawn point at index.
    /// </summary>
    public Vector3 GetStartPosition(int players,int index)
    {
        return spawpoints.points[index].position;
    }

    /// <summary>
    /// Starts at 0, matching the Start font that the constructor places.
    /// </summary>
    private int currentLapPlaneIndex;
    /// <summary>
    /// Replaces the font only when lap differs from the last one shown. A lap at or above the lap
    /// count shows the finish font, so with 3 laps, laps 0, 1, 2 and 3 show Start, Lap2, Lap3 and
    /// Finish.
    /// </summary>
    public void UpdateLapPlane(int lap)
    {
        if (currentLapPlaneIndex != lap)
        {
            currentLapPlaneIndex = lap;
            if (lapFontObj != null)
                Object.DestroyObject(lapFontObj);

            lapFontObj = ShowLap(lapPlaneObj.transform,lap<laps? lap:3);
        }
    }

    /// <summary>
    /// Sets the plane and its font together to layer 0 when shown and to layer 31 otherwise.
    /// </summary>
    public void ShowLapPlane(bool show)
    {
        int layer = show? 0: 31;
        lapPlaneObj.layer = layer;
        if (lapFontObj != null)
            lapFontObj.layer = layer;
    }

    /// <summary>
    /// Spawns the font prefab at root's position and rotation, parents it to root and copies root's
    /// layer. lap must be 0 to 3.
    /// </summary>
    private static GameObject ShowLap(Transform root,int lap)
    {
        var prefab = (Resources.Load(lapsFont[lap]) as GameObject);
        var go = Object.Instantiate(prefab,root.position,root.rotation) as GameObject;
        go.transform.parent = root;
        go.layer = root.gameObject.layer;
        return  go;
    }

    /// <summary>
    /// The defaults below are inert: no wrap, no move, index 0, no traffic placement and a plain
    /// difference.
    /// </summary>
    public virtual bool CalculateCurrentDistanceByCurrentWaypoint(WMCar_5 car)
    {
        return false;
    }

    public virtual void MoveNext(WMCar_5 car)
    {
    }

    public virtual int GetPrevWaypoint(WMCar_5 car)
    {
        return 0;
    }

    public virtual bool CalculateNextPosition(TrafficInfo info,WMCar hero,int direction)
    {
        Debug.Log("CalculateNextPosition:====");
        return false;
    }

    public virtual float DiffDistance(float heroDistance, float aiDistance)
    {
        return heroDistance - aiDistance ;
    }

    public float RoadWidth
    {
        get
        {
            return roadWidth;
        }
    }

    public float RoadDistance
    {
        get
        {
            return roadDistance;
        }
    }

    public Transform StartPoint
    {
        get
        {
            return startPoint;
        }
    }

    public WayPointItem[] WayPoints
    {
        get
        {
            return waypoints;
        }
    }

    public WayPointItem GetWayPoint(int index)
    {
        return waypoints[index];
    }

    public virtual float GetWaypointDistance(WayPointItem wp)
    {
        return wp.distance;
    }

    /// <summary>
    /// Each end is offset along its waypoint's right vector. The offset is half of RightWide minus
    /// LeftWide, plus direction times (full width minus 4) times positionFactor. With LeftWide and
    /// RightWide 6, direction 1 and factor 0.25, that is 0 plus 8 times 0.25, so 2 units right. The
    /// rate treats waypoint 0 as distance 0, which matters for LoopWay, where its stored distance
    /// is the full lap.
    /// </summary>
    public Vector3 GetPositionBetween(int f,int t,float pos,int direction,float positionFactor)
    {
        Vector3 pfrom = waypoints[f].t.position + waypoints[f].t.right * ((waypoints[f].RightWide-waypoints[f].LeftWide)*0.5f + direction * (waypoints[f].RightWide+waypoints[f].LeftWide-4) * positionFactor);
        Vector3 pto = waypoints[t].t.position + waypoints[t].t.right * ((waypoints[t].RightWide-waypoints[t].LeftWide)*0.5f + direction * (waypoints[t].RightWide+waypoints[t].LeftWide-4) * positionFactor);
        float rate = f==0?pos/waypoints[t].distance:(pos-waypoints[f].distance)/(waypoints[t].distance-waypoints[f].distance);

        return Vector3.Lerp(pfrom,pto,rate);
    }
}                                                                                                            
