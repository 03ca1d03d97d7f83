/*
 * Drives a computer-controlled rival. When its target waypoint changes, it picks a randomly offset
 * aim point on that waypoint, then steers toward it and brakes whenever the waypoint's speed
 * limits are exceeded. It also raises or lowers its top speed depending on how its leftDistance
 * compares with the player's. Setup turns the engine's intelligent rating into a 0–1 factor that
 * scales the aim spread, the speed-tuning distance bands, the grip cap and the turn limits. While
 * currentVisibleLayer is 0, each control update runs the radar, which at intervals finds nearby
 * cars, predicts the earliest near-miss and stores an avoidance offset in SteerFactor for Steer to
 * add.
 */
using UnityEngine;
using System.Collections.Generic;

public class WMCar_3 : WMCar {

    /// <summary>
    /// Engine top speed recorded in Setup, the baseline that the speed tuning in UpdateCarControl
    /// adds to or subtracts from.
    /// </summary>
    float saveTopSpeed;
    float tyreGripMax;
    float nitroFireValue;
    Vector3 escapeTarget;
    float escapeSteer;

    public override void Setup(int id, VehicleInfo info, RaceManager raceMgr, bool autoDrive)
	{
        // Maps the rating onto 0–1 before base.Setup runs: 50 or less gives 0, 75 gives 0.5, 100
        // or more gives 1.
        intelligent = Mathf.Clamp01((info.engineData.intelligent - 50f) * 0.02f);
		base.Setup(id, info, raceMgr, autoDrive);

        saveTopSpeed = info.engineData.topSpeed;

        // At intelligent 0.5 this gives speedDistance 45, slowDistance -55 and tyreGripMax 3. A
        // smarter car starts speeding up at a smaller distance gap and can reach a higher grip
        // boost.
        speedDistance = 70f - 50f * intelligent;
        slowDistance = speedDistance - 100f;
        tyreGripMax = 2f + intelligent * 2f;

        // Turn limits grow with the factor, from 25 and 30 at intelligent 0 up to 45 and 50 at
        // intelligent 1.
        maximumTurn = 25f + 20f * intelligent;
        minimumTurn = maximumTurn + 5f;
    }
	
	/// <summary>
	/// Chooses a new aim point on the new target waypoint, shifted sideways along the waypoint's
	/// right axis. The angle sign picks which side gets the wide spread. With angle &gt; 0 and
	/// intelligent 0, the range is from -0.5 of LeftWide to 0 (left half only). With intelligent 1,
	/// the range is from 0 to 0.3 of RightWide. For angles of 0 or less the roles of the two sides
	/// are mirrored.
	/// </summary>
	public override void OnTargetWaypointChanged()
	{
		WayPointItem item2 = way.GetWayPoint(targetWaypoint);

		probaleTarget = item2.t.position;
        if (item2.angle > 0f)
        {
            probaleTarget += item2.t.right * Random.Range(-item2.LeftWide * 0.5f * (1f - intelligent), item2.RightWide * 0.3f * intelligent);
        }
        else
        {
            probaleTarget += item2.t.right * Random.Range(-item2.LeftWide * 0.3f * intelligent, item2.RightWide * 0.5f * (1f - intelligent));
        }
    }

    protected override void UpdateCarControl()
	{
        // The aim point in car space gives a heading error in degrees (57.29578 converts radians
        // to degrees). Dividing by the current steer limit gives a steer fraction that is not
        // clamped here.
        localTarget = carTransform.InverseTransformPoint(probaleTarget);
		targetAngle = Mathf.Atan2(localTarget.x, localTarget.z) * 57.29578f;
        accelKey = true;
		driftState = false;
		driftAngle = 0f;
		carHandBrake = false;
        float steerscale = targetAngle / currentMaxSteerAngle;
        carBrake = false;
        // A brake speed of 0 or less on the waypoint disables that check. The hand brake and the
        // normal brake are tested separately, so both can be on at once.
        if (targetWpItem.HardBrakeSpeed > 0f && carSpeedKM > targetWpItem.HardBrakeSpeed)
        {
            carHandBrake = true;
        }
        if (targetWpItem.SoftBrakeSpeed > 0f && carSpeedKM > targetWpItem.SoftBrakeSpeed)
        {
            carBrake = true;
        }

        // While currentVisibleLayer is positive the radar is skipped, so the last SteerFactor
        // value is neither used nor refreshed.
        if (currentVisibleLayer > 0)
        {
            Steer(steerscale);
        }
        else
        {
            ExecuteRadar();
            Steer(steerscale + SteerFactor);
        }

        // A positive value means this car has more leftDistance than the player. Example with
        // speedDistance 45: a gap of 105 gives tyreGrip 1 + 60/30 = 3, capped by tyreGripMax, and
        // topSpeed becomes saveTopSpeed + 90.
        float remainDistance = register.leftDistance - raceMgr.racer.register.leftDistance;
        if (remainDistance > speedDistance)
        {
            tyreGrip = 1f + (remainDistance - speedDistance) * speedFactor;
            if (tyreGrip > tyreGripMax)
            {
                tyreGrip = tyreGripMax;
            }
            topSpeed = saveTopSpeed + 30f * tyreGrip;
        }
        else if (remainDistance < slowDistance)
        {
            topSpeed = saveTopSpeed - 20f;
        }
        else if (tyreGrip != 1f)
        {
            tyreGrip = 1f;
            topSpeed = saveTopSpeed;
        }
	}

    public override void Reset(Quaternion rotation, Vector3 position)
    {
        base.Reset(rotation, position);

        // Clears the avoidance offset so a stale swerve from before the reset is not applied.
        SteerFactor = 0f;
    }

    public override void OnRaceFinished()
    {
        register.ForceFinished(way.RoadDistance);
        carObject.SetActive(false);
    }

    /// <summary>
    /// A nitro pickup always maps to the NITRO property, and any other pickup type is replaced by a
    /// random property. In both cases the property is fired immediately, not stocked.
    /// </summary>
    public override void EatAProp(RaceConst.PropItemType type)
    {
        inPropProcessing = true;
        if (type == RaceConst.PropItemType.NITRO)
        {
            FixupARandomProperty((int)RaceConst.RandomProperty.NITRO);
        }
        else
        {
            FixupARandomProperty(PropPointManager.QueryRandomProperty());
        }
        FireRandomProperty();
    }

    /// <summary>
    /// leftDistance gap to the player from the previous radar pass, used to detect when the gap
    /// changes sign.
    /// </summary>
    private float savedDistance;
    private float speedDistance = 100f;
    private float speedFactor = 0.033333335f;
    private float slowDistance = -100f;
    public float intelligent = 75f;

    void OnCollisionEnter(Collision collInfo)
	{
		// Acts only on the first matching contact, scanning from the last, whose own collider is
		// named "Collider", and then stops.
		for (int i = collInfo.contacts.Length - 1; i >= 0; i--)
		{
			if (collInfo.contacts[i].thisCollider.name.Equals("Collider"))
			{
                GameObject go = collInfo.contacts[i].otherCollider.gameObject;
                int layer = go.layer;
                if (layer == RaceConst.LAYER_Barricade)
                {
                    go.rigidbody.drag = 1f;
                }
				return;
			}
		}
    }

    void ExecuteRadar()
    {
        // The countdown starts at 0, so the first call runs a pass. After that it resets to
        // DedectionFrequency and fires once it falls below 0.1, which with the default 0.3 means
        // about every 0.2 s.
        NextDedectCycle -= Time.deltaTime;
        if (NextDedectCycle < 0.1f)
        {
            NextDedectCycle = DedectionFrequency;
            
            float curDistance = register.leftDistance - raceMgr.racer.register.leftDistance;
            if (curDistance < 0f)
            {
                // The sound plays only when the gap goes from positive at the last pass to
                // negative now, so it plays once per crossing.
                if (savedDistance > 0f)
                {
                    raceMgr.sound.PlayToolSoundSync(SoundController.SoundType.AUDIO_IP_SUPASS);
                }
            }
            savedDistance = curDistance;

            Detect();
            SteerFactor = CalculateSteerFactor();
        }
    }

    public float DedectionRadius = 30f;
    public LayerMask AIRacerDedectionLayer = RaceConst.LAYER_DETECT_MASK;
    private List<Transform> ThreatRivals = new List<Transform>();

    private Collider[] DedectedObjects;
    public float DedectionFrequency = 0.3f;
    public float DedectedRacerCount;
    private float NextDedectCycle;


    private void Detect()
    {
        // Collects every collider on the detection mask within the radius. Each collider is
        // grouped under its grandparent transform, so a car with several colliders is counted only
        // once.
        DedectedObjects = Physics.OverlapSphere(carTransform.position, DedectionRadius, AIRacerDedectionLayer);
        DedectedRacerCount = DedectedObjects.Length;
        ThreatRivals.Clear();
        for (int i = 0; i < DedectedRacerCount; i++)
        {
            if (!ThreatRivals.Contains(DedectedObjects[i].transform.parent.parent))
            {
                ThreatRivals.Add(DedectedObjects[i].transform.parent.parent);
            }
        }
        DedectedRacerCount = ThreatRivals.Count;
    }


    private WMCar_2 threat;
    public float SteerFactor;

    private float CollisionAvoidAngle = 10;
    private float CollisionAvoidAngleCos = 0.707f;
    public float CollisionAvoidTime = 1.0f;
    public float CollisionAvoidFactor = 1f;
    Vector3 threatPositionAtNearestApproach = Vector3.zero;
    Vector3 ourPositionAtNearestApproach = Vector3.zero;

    /// <summary>
    /// Among the rivals found by the radar, finds the one with the earliest predicted approach time
    /// in [0, CollisionAvoidTime) whose predicted separation at that moment is under 2 units.
    /// Returns ±CollisionAvoidFactor to steer away from it, or 0 when there is no such rival.
    /// </summary>
    protected float CalculateSteerFactor()
    {
        float steerFactor = 0f;

        threat = null;
        float minimum = CollisionAvoidTime;
        Vector3 targetDeltaAtMinimum = Vector3.zero;
        Vector3 targetPositionAtMinimum = Vector3.zero;
        foreach (Transform x in ThreatRivals)
        {
            float maxdist = DedectionRadius;
            // A detected transform without a WMCar_2 component gives null here.
            WMCar_2 other = x.GetComponent<WMCar_2>();

            float time = PredictNearestApproachTime(other);

            if (time >= 0f && time < minimum)
            {
                Vector3 myTargetPosition = Vector3.zero;
                Vector3 hisTargetPosition = Vector3.zero;
                float dist = ComputeNearestApproachPositions(other, time, ref myTargetPosition, ref hisTargetPosition);
                if (dist < 2f)
                {
                    minimum = time;
                    threat = other;
                    targetPositionAtMinimum = hisTargetPosition;
                    targetDeltaAtMinimum = myTargetPosition;
                }
            }
        }
        if (threat == null)
        {
            return 0;
        }

        float dot;

        dot = Vector3.Dot(carTransform.forward, threat.carTransform.forward);
        // When the two forward vectors have a dot product below -0.707 (heading apart by more than
        // about 135°), the car steers away from the side where the threat will be. When the dot
        // product is above 0.707 (within about 45°), it steers away from the threat's current
        // side. Headings in between return 0.
        if (dot < -CollisionAvoidAngleCos)
        {
            Vector3 delta1 = targetPositionAtMinimum - carTransform.position;
            float dir1 = Vector3.Dot(delta1, carTransform.right);
            steerFactor = dir1 > 0f ? -CollisionAvoidFactor : CollisionAvoidFactor;
        }
        else if (dot > CollisionAvoidAngleCos)
        {
            Vector3 delta1 = threat.carTransform.position - carTransform.position;
            float dir1 = Vector3.Dot(delta1, carTransform.right);
            steerFactor = dir1 > 0f ? -CollisionAvoidFactor : CollisionAvoidFactor;

        }

        return steerFactor;
    }

    /// <summary>
    /// Time of closest approach from relative position and velocity: dot(mine - his, vHis - vMine)
    /// / |vHis - vMine|². A positive result means the cars are still closing, and a negative result
    /// means closest approach has already passed.
    /// </summary>
    public float PredictNearestApproachTime(WMCar_2 other)
    {
        Vector3 myVelocity = velocity;
        Vector3 hisVelocity = other.velocity;

        Vector3 velocityDelta = hisVelocity - myVelocity;
        float speed = velocityDelta.magnitude;
        if (speed == 0f)
        {
            return 0f; // Relative velocity is 0, so they will never collide
        }

        Vector3 dir = velocityDelta / speed;
        Vector3 posDelta = carTransform.position - other.carTransform.position;
        float dot = Vector3.Dot(dir, posDelta);
        return dot / speed;
    }

    protected float ComputeNearestApproachPositions(WMCar_2 other, float time, ref Vector3 ourPosition, ref Vector3 hisPosition)
    {
        return ComputeNearestApproachPositions(other, time, ref ourPosition, ref hisPosition, carSpeedM, carTransform.forward);
    }

    /// <summary>
    /// Extrapolates both cars in a straight line along their forward axes at their current speeds,
    /// rather than along their velocity vectors. It writes both predicted positions and returns the
    /// distance between them.
    /// </summary>
    protected float ComputeNearestApproachPositions(WMCar_2 other, float time, ref Vector3 ourPosition, ref Vector3 hisPosition, float ourSpeed, Vector3 ourForward)
    {
        Vector3 myTravelDistance = ourForward * ourSpeed * time;
        Vector3 hisTravelDistance = other.carTransform.forward * other.carSpeedM * time;

        ourPosition = carTransform.position + myTravelDistance;
        hisPosition = other.carTransform.position + hisTravelDistance;

        return Vector3.Distance(ourPosition, hisPosition);
    }
}
