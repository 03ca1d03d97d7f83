/*
 * A traffic car that drives the path backwards. It starts with the current and target waypoints
 * swapped and steps to previous waypoints, ending when none remains. It plays a pass-by sound once
 * when the player comes close.
 */
using UnityEngine;

public class TCar_R : TCar
{
    private bool soundPlayed;

    protected override void FindStartLocation()
    {
        targetWaypoint = info.nextWp;
        currentWaypoint = targetWaypoint + 1;
        if (currentWaypoint >= way.waypointCount)
        {
            currentWaypoint = 0;
        }
    }

    protected override bool MoveNextWaypoint()
    {
        if (Vector3.SqrMagnitude(carTransform.position - probaleTarget) <= 5 * 5)
        {
            currentWaypoint = targetWaypoint;
            int t = way.GetPrevWaypoint(this);
            // When the previous waypoint equals the target, the path has ended; OnEndOfTheWay runs
            // and the method returns false.
            if (t != targetWaypoint)
            {
                targetWaypoint = t;
                OnTargetWaypointChanged();
                return true;
            }
            else
            {
                OnEndOfTheWay();
            }
        }
        return false;
    }

    public override void Update()
    {
        base.Update();
        // The trigger radius grows with the player's speed: at 100 km/h, the squared distance must
        // be under 70, about 8.4 units.
        if (!soundPlayed && Vector3.SqrMagnitude(carTransform.position - raceMgr.racer.carTransform.position) < raceMgr.racer.carSpeedKM * raceMgr.racer.carSpeedKM * 7f * 1e-3f)
        {
            soundPlayed = true;
            raceMgr.sound.PlayToolSound(IsSmallCar() ? SoundController.SoundType.AUDIO_SMALLCAR : SoundController.SoundType.AUDIO_BIGCAR);
        }
    }

    void OnDisable()
    {
    }
}
