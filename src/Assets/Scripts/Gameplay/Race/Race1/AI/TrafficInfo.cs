/*
 * Bookkeeping for one stream of traffic cars: a refresh timer, spacing checks, a fixed array of up
 * to MAX_CARS cars and the lane factor for new cars. The NeedRefresh interval, the CouldCreateCar
 * spacing and the GeneratePosition lane all depend on AggressiveFactor, which
 * StartAgressiveTraffic and EnableMoreAgressive set. Distances are compared through
 * RaceManager.instance.Way.DiffDistance, so on a loop track they wrap around the lap.
 * DestroyInvisableCars removes cars too far from the hero and compacts the array.
 */
using UnityEngine;

public class TrafficInfo {

	public const int MAX_CARS = 5;

    public const float DISTANCE_EXTRA_FORWARD = 100f;
    public const float DISTANCE_EXTRA_BACKWARD = 20f;
    // the direction of the car on the road
    private int direction;

    // the distance to the hero car which with the car be created
    private float createDistance;

    // distance between one car and another car
    private float stepDistance;

    // The interval time duration between two refreshments
    private float refreshTime;

    // next created car informations
    public Vector3 nextPosition;
    public Quaternion nextRotation;
    public int nextWp;

    // the time left for the trafic
    private float leftTime;

    public int carCount;

    // the number of cars which has bean creaded
    private int carIndex;

    // the car owned by the traffic
    public TCar[] cars = new TCar[MAX_CARS];

    /// <summary>
    /// A lower factor gives shorter refresh intervals, closer spacing and random lanes. The min
    /// depends on mountain roads; the max is 0.8 on wide roads and 1 otherwise.
    /// </summary>
    private bool moreAgressive;
    private float agressiveFactor = 1f;
    private float agressiveFactorMax;
    private float agressiveFactorMin;

    private bool reverseCar;
    /// <summary>
    /// Last lane factor from GeneratePosition, also used in car names.
    /// </summary>
    private float position = 0.25f;


    public TrafficInfo(int direction,float createDistance,float stepDistance,float refreshTime,bool reverseCar)
    {
        this.direction = direction;
        this.createDistance = createDistance;
        this.stepDistance = stepDistance;
        this.refreshTime = refreshTime;
        // The first interval lies between half and the whole of refreshTime, without the
        // aggressive factor.
        leftTime = refreshTime * (1f+Random.value)*0.5f;
        this.reverseCar = reverseCar;

        agressiveFactorMin = RaceManager.levelConfig.IsMountainRoad()?RaceConst.TRAFFIC_AGRESSIVE_FACTOR_MOUTAIN_ROAD:RaceConst.TRAFFIC_AGRESSIVE_FACTOR_NORMAL_ROAD;
        agressiveFactorMax = RaceManager.levelConfig.IsWideRoad()?0.8f:1f;
    }

    /// <summary>
    /// Destroys the first carCount cars and resets both counters; slots past carCount are
    /// untouched.
    /// </summary>
    public void Reset()
    {
        for(int i = 0; i < carCount; ++i)
        {
            Object.Destroy(cars[i].gameObject);
            cars[i] = null;
        }

        carCount = 0;
        carIndex = 0;
    }

    // get the next car creation name
    public string NextCarName{
        get{
            // Post-increments carIndex, so each read yields a new name until Reset sets it back to
            // 0.
            return "TCar_"+position+"_"+carIndex++;
        }
    }

    public void StartAgressiveTraffic(bool enable)
    {
        if (enable)
            agressiveFactor = agressiveFactorMin;
        else
            agressiveFactor = agressiveFactorMax;
    }

    /// <summary>
    /// MOST applies whenever moreAgressive is set; otherwise the value from StartAgressiveTraffic
    /// is used, which starts at 1.
    /// </summary>
    private float AggressiveFactor{get{ return moreAgressive? RaceConst.TRAFFIC_AGRESSIVE_FACTOR_MOST: agressiveFactor;}}

    public void EnableMoreAgressive(bool enable)
    {
        moreAgressive = enable;
        // Also schedules the next refresh after 3 in the units of deltaTime.
        leftTime = 3f;
    }

    public bool NeedRefresh(float deltaTime)
    {
        leftTime -= deltaTime;
			
        if (leftTime < 0) {

            // The next interval lies between half and the whole of refreshTime times the factor;
            // refreshTime 4 and factor 1 give 2 to 4.
            leftTime = refreshTime * (1f+Random.value)  *AggressiveFactor *0.5f; 
            return true;
        }
        return false;
    }
	
    /// <summary>
    /// The position parameter hides the field of the same name. The candidate point is position
    /// plus createDistance, wrapped once by total. Creation is refused when the array is full or
    /// when any car is within stepDistance times the factor of that point, in either direction.
    /// </summary>
    public bool CouldCreateCar(float position, float total)
    {
        if (carCount >= MAX_CARS) return false;

        position += createDistance;
        if (position > total) {
            position -= total;
        }
		
        for (int i = 0; i < carCount; ++i)
        {
            float pos = RaceManager.instance.Way.DiffDistance(position , cars[i].currentDistance );  
            if (Mathf.Abs(pos) < stepDistance * AggressiveFactor)
            {
                return false;
            }
        }
		
        return true;
    }

    // destroy cars are behind the screen
    public void DestroyInvisableCars(float heroDistance, float totalDistance)
    {
        float pos ;
        for(int i=0;i< carCount; i++)
        {
            // Inactive cars are removed first. Because DiffDistance is hero minus car, the rest
            // are removed when more than createDistance plus 100 ahead of the hero or more than 20
            // behind. Removed slots are set to null and CompressArray closes the gaps.
            if (!cars[i].carObject.activeSelf)
            {
                Object.Destroy(cars[i].gameObject);
                cars[i] = null;
            }
            else
            {
                pos = RaceManager.instance.Way.DiffDistance( heroDistance, cars[i].currentDistance);
                if (pos < -(createDistance+DISTANCE_EXTRA_FORWARD) || pos > DISTANCE_EXTRA_BACKWARD)
                {
                    Object.Destroy(cars[i].gameObject);
                    cars[i] = null;
                }
            }
        }

        CompressArray();
    }

    /// <summary>
    /// Shifts the non-null cars down in order and sets carCount to how many remain.
    /// </summary>
    private void CompressArray()
    {
        int j = 0;
        for ( int i = 0; i < carCount; i++ )
        {
            if ( cars[i] != null )
            {
                if ( j < i )
                    cars[j] = cars[i];
                j++;
            }
        }
        carCount = j;
    }
	
    /// <summary>
    /// Does not check MAX_CARS; CouldCreateCar returns false once carCount reaches it.
    /// </summary>
    public void AddCar(TCar car)
    {
        cars[ carCount++] = car;
    }

    /// <summary>
    /// Random.Range with ints gives -50 to 49, so each read differs.
    /// </summary>
    public float CreateDistance{
        get{
            return createDistance + Random.Range(-50,50); 
        }
    }

    public float Position{get{return position;}}

    /// <summary>
    /// Below a factor of 0.9 the lane is 0.06, 0.12, 0.18 or 0.24 from Random.Range(1,5); otherwise
    /// it is 0.25. The result is stored in position.
    /// </summary>
    public float GeneratePosition(){
        if (AggressiveFactor < 0.9f)
        {
            position = Random.Range(1,5)*0.06f;
        }
        else
        {
            position = 0.25f;
        }
        return position;

    }

    public int Direction    { get{return direction;} }

    public bool ReverseCar  {   get{ return reverseCar; } }
		
}
