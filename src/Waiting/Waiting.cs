/*
 * Spins its transform about local Z by rate degrees every physics step.
 */
using UnityEngine;

public class Waiting : MonoBehaviour 
{
    Transform myTrans;
    public float rate = -1;

    void Start()
    {
        myTrans = this.transform;
    }
 
    void FixedUpdate () 
    {
        myTrans.Rotate(0, 0, rate);
    }
}
