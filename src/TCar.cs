/*
 * Drives an AI traffic car along the waypoint path it inherits, steering toward a target point
 * offset sideways within the road. Setup must be called with the traffic data before the car runs.
 * It initialises the base car and, in impact mode, adds a status plane for cars that can be
 * knocked away. Each frame the registered light objects blink by swapping layers. When the car
 * goes from reversing to moving forward, it loses power for one second. StrikeByOther decides from
 * the striker's crash power and this car's id whether a hit knocks it out.
 */
using UnityEngine;

public class TCar : WMCar_6
{

    protected TrafficInfo info;

    protected int carId;

    protected int direction;

    protected float positionFactor;

    /// <summary>
    /// Holds up to four lights; lightCount counts those filled by HandleLightFront and
    /// HandleLightBack.
    /// </summary>
    protected GameObject[] carLights = new GameObject[4];

    protected int lightCount;

    private Eq_StatusPlane eqStatusPlane;

    private float blingTime;

    private float saveSpeedDirection;

    public void Setup(int id, RaceManager raceMgr, WMCar_EngineData engineData, TrafficInfo info)
    {
        this.info = info;
        carId = id;
        positionFactor = info.Position;
        direction = info.Direction;

        InitRaceCar(raceMgr, engineData, true);
        minimumTurn = 10;
        maximumTurn = 15;
        // The status plane exists only when the player's original crash power could knock this car
        // out, matching the cases in StrikeByOther.
        if (CouldBeStrike(raceMgr.racer.GetOriginalCrashPower()))
        {
            eqStatusPlane = new Eq_StatusPlane(this, raceMgr);
        }
    }

    protected bool IsSmallCar()
    {
        // Ids 2 and 3 are the small cars; crash power 1 can only knock out these.
        return carId == 2 || carId == 3;
    }

    private bool CouldBeStrike(int crashPower)
    {
        if (RaceManager.levelConfig.mode != ModeInfoData.MODE_IMPACT)
        {
            return false;
        }
        switch (crashPower)
        {
            case 0: return false;
            case 1: return IsSmallCar();
            default: return true;
        }
    }

    protected override void FindStartLocation()
    {
        // Starts at the waypoint from the traffic info and targets the next one, wrapping to 0
        // past the last.
        currentWaypoint = info.nextWp;
        targetWaypoint = currentWaypoint + 1;
        if (targetWaypoint >= way.waypointCount)
        {
            targetWaypoint = 0;
        }
    }

    protected override bool MoveNextWaypoint()
    {
        // Arrival is within 5 units, compared squared to avoid a square root.
        if (Vector3.SqrMagnitude(carTransform.position - probaleTarget) <= 5 * 5)
        {
            currentWaypoint = targetWaypoint;
            way.MoveNext(this);
            return true;
        }
        return false;
    }

    protected override void UpdateCarControl()
    {
        if (lostPower)
        {
            accelKey = false;
            Steer(0f);
        }
        else
        {
            localTarget = carTransform.InverseTransformPoint(probaleTarget);
            targetAngle = Mathf.Atan2(localTarget.x, localTarget.z) * Mathf.Rad2Deg;
            accelKey = true;
            driftState = false;
            driftAngle = 0f;
            // Moving forward, the car brakes only above top speed, for example at 130 with a top
            // speed of 120. With zero or backward local velocity, it always brakes.
            carHandBrake = carBrake = relativeVelocity.z > 0 ? carSpeedKM > topSpeed : true;
            // Normalizes the angle to the steering range: a target 10 degrees off with a maximum
            // of 20 gives 0.5.
            float steer = targetAngle / currentMaxSteerAngle;
            Steer(steer);

            // A switch from backward to forward local velocity cuts power and adds drag. Invoke
            // calls RePowered by name after one second, so renaming that method breaks recovery.
            if (relativeVelocity.z >= 0 && saveSpeedDirection < 0)
            {
                carRigidbody.drag = 2f;
                lostPower = true;
                Invoke("RePowered", 1);
            }

            saveSpeedDirection = relativeVelocity.z;
        }
    }

    protected void RePowered()
    {
        carRigidbody.drag = 0f;
        lostPower = false;
        saveSpeedDirection = 0f;
    }

    public override void Update()
    {
        if (!paused)
        {
            base.Update();
            if (eqStatusPlane != null)
            {
                eqStatusPlane.UpdatePlanePosition(raceMgr.carCamera.myTransform.position);
            }
            blingTime += Time.deltaTime;
            // Every 0.3 s all lights switch together between the light and ghost layers, based on
            // the first light's current layer.
            if (blingTime > 0.3f)
            {
                bool show = carLights[0].layer == RaceConst.LAYER_CARLIGHT ? false : true;
                for (int i = 0; i < lightCount; i++)
                {
                    carLights[i].layer = show ? RaceConst.LAYER_CARLIGHT : RaceConst.LAYER_GHOST;
                }
                blingTime = 0f;
            }
        }
    }

    public override void OnTargetWaypointChanged()
    {
        // Offset the X to other direction

        WayPointItem item = way.GetWayPoint(targetWaypoint);
        // Shifts to the road centre by (RightWide - LeftWide) / 2, then into a lane. With
        // RightWide 6, LeftWide 4, direction 1 and positionFactor 0.25, the offset is 1 + 6 × 0.25
        // = 2.5 units to the right.
        probaleTarget = item.t.position + item.t.right * ((item.RightWide - item.LeftWide) * 0.5f + direction * (item.RightWide + item.LeftWide - 4) * positionFactor);
    }

    public override void CheckFinish(int dir)
    {
        // On ways that do not continue after the finish, a forward finish hides the car and cuts
        // its power.
        if (!way.continueOnRaceFinished && dir > 0)
        {
            carObject.SetActive(false);
            lostPower = true;
        }
    }

    protected void ShowSlow()
    {
        raceMgr.StartSlowMotion(0.2f, 0.2f);
    }

    private void HideSomthingOnFlyaway()
    {
        GameObject hitParticle = Instantiate(raceMgr.particleTrafficCarDamaged, carTransform.position, carTransform.rotation) as GameObject;
        hitParticle.transform.parent = carTransform;
        hitParticle.transform.localPosition = viewPoint.localPosition;
        for (int i = 0; i < lightCount; i++)
        {
            carLights[i].layer = RaceConst.LAYER_GHOST;
        }
        if (eqStatusPlane != null)
        {
            eqStatusPlane.HideMySelf();
        }
        bodyTransform.FindChild("Shadow").gameObject.layer = RaceConst.LAYER_GHOST;
    }

    public override int StrikeByOther(WMCar other, Vector3 pos, Vector3 force)
    {
        // Crash power 0 never knocks the car out. Power 1 works only on a powered small car, and
        // power 2 on any powered car. Power 3 works even on a powerless car, without slow motion.
        // Returns 1 on a knock-out and 0 otherwise.
        switch (other.crashPower)
        {
            case 0: return 0;
            case 1:
                if (!lostPower && (carId == 2 || carId == 3))
                {

                    HideSomthingOnFlyaway();
                    DamagedByStrike(other);
                    ShowSlow();
                    return 1;
                }
                break;
            case 2:
                if (!lostPower)
                {

                    HideSomthingOnFlyaway();
                    DamagedByStrike(other);
                    ShowSlow();
                    return 1;
                }
                break;
            case 3:
                HideSomthingOnFlyaway();
                DamagedByStrike(other);
                return 1;
        }
        return 0;
    }

    protected override void RecoverFromStrike()
    {
        // Recovering from a strike simply deactivates the car.
        carObject.SetActive(false);
    }

    public int CarID
    {
        get
        {
            return carId;
        }
    }

    public override void HandleLightFront(GameObject w)
    {
        carLights[lightCount++] = w;
    }

    public override void HandleLightBack(GameObject w)
    {
        carLights[lightCount++] = w;
    }
}
