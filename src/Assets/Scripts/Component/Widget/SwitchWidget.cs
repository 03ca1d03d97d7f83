/*
 * Slides the object from posOut to its resting position posIn with a cubic ease-out over 0.2 s,
 * and back again with Out. With playOnStart, StartInvoke marks the widget ready after delay,
 * unless a BorderWidget is on the same object; then something else must set IsReady. Once ready,
 * Update calls In while posIn is unset, and In sets posIn through Init, so this happens once.
 * Without playOnStart, Init records the resting position right away. FixedUpdate runs the tween
 * set up by the Pos setter.
 */
using UnityEngine;

public class SwitchWidget : AbstractWidget
{
    float time = 0.2f;
    public float delay = 0;

    /// <summary>
    /// Non-null while a slide is running; cleared when the target is reached.
    /// </summary>
    Vector3? pos = null;
    Vector3? posIn = null;

    bool isReady = false;

    float elapsed;
    Vector3? posStart;
    Vector3 posOffset;
    public Vector3 posOut;

    public bool playOnStart = true;
    public float speed = 8;

    public bool isPosFix = false;
    public Vector3 posFix;

    public override void Start()
    {
        base.Start();
        if (playOnStart)
        {
            Invoke("StartInvoke", delay);
        }
        else
        {
            Init();
        }
    }

    protected void StartInvoke()
    {
        // When a BorderWidget is present, isReady is left false here and must be set through
        // IsReady.
        if (null == gameObject.GetComponent<BorderWidget>())
        {
            isReady = true;
        }
    }

    void Update()
    {
        if (posIn == null && isReady)
        {
            In();
        }
    }

    void FixedUpdate()
    {
        Vector3 posCurrent;
        if (pos != null)
        {
            elapsed += Time.deltaTime;
            if (elapsed < time)
            {
                posCurrent = new Vector3();
                posCurrent.x = Easing.OutCubic(elapsed, posStart.Value.x, posOffset.x, time);
                posCurrent.y = Easing.OutCubic(elapsed, posStart.Value.y, posOffset.y, time);
                posCurrent.z = Easing.OutCubic(elapsed, posStart.Value.z, posOffset.z, time);
                transform.localPosition = posCurrent;
            }
            else
            {
                transform.localPosition = pos.Value;
                elapsed = 0;
                pos = null;
                posStart = null;
            }
        }
    }

    public float Duration
    {
        get
        {
            return time;
        }
    }

    public void Init()
    {
        if (!isPosFix)
        {
            // The resting position is the current position, or posFix when isPosFix is set.
            posIn = transform.localPosition;
        }
        else
        {
            posIn = posFix;
        }

        Vector3 speed3D = posIn.Value - posOut;
        // speed is the larger of the x and y distances divided by the duration. For example, posIn
        // (0, 0) and posOut (400, 0) give 400 / 0.2 = 2000.
        speed = Mathf.Max(Mathf.Abs(speed3D.x), Mathf.Abs(speed3D.y)) / time;
    }

    public void In()
    {
        if (posIn == null)
        {
            Init();
        }
        // The object snaps to posOut first, so In always slides in from there.
        transform.localPosition = posOut;
        Pos = posIn;
    }

    public void Out()
    {
        Pos = posOut;
    }
    public Vector3 PosIn
    {
        get
        {
            // Casting reads posIn.Value, which throws if posIn is still null, meaning before Init,
            // In or the setter has run.
            return (Vector3)posIn;
        }
        set
        {
            posIn = value;
        }
    }

    public Vector3? Pos
    {
        set
        {
            pos = value;
            posStart = transform.localPosition;
            posOffset = pos.Value - posStart.Value;
        }
    }

    public Vector3 PosOffset
    {
        get
        {
            return posOffset;
        }
    }

    public bool IsReady
    {
        set
        {
            isReady = value;
        }
    }
}
