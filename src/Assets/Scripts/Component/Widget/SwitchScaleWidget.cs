/*
 * Animates localScale between scaleOut and scaleIn with a cubic ease-out over 0.3 s. When PosInit
 * is set, it also moves localPosition between that point and a resting position. In and Out choose
 * the target through the Scale setter, which records the start scale and the offset. FixedUpdate
 * then advances the tween and snaps to the target when time is up. With playOnStart, the object
 * starts at scaleOut and In runs after delay.
 */
using UnityEngine;

public class SwitchScaleWidget : AbstractWidget
{
    float time = 0.3f;
    public float delay = 0;

    /// <summary>
    /// Non-null while a tween is running; cleared once the target is reached.
    /// </summary>
    Vector3? scale = null;
    float elapsed;
    Vector3? scaleStart;
    Vector3 scaleOffset;
    public Vector3 scaleIn;
    public Vector3 scaleOut;

    public bool playOnStart = true;
    public bool scaleAble = true;
    Vector3? posStart;
    Vector3? posEnd;
    Vector3 posOffset;
    /// <summary>
    /// While null, only scale is animated; assign it through PosInit before calling In or Out.
    /// </summary>
    Vector3? posInit = null;

    public override void Start()
    {
        base.Start();

        if (playOnStart)
        {
            if (scaleAble)
            {
                transform.localScale = scaleOut;
                Invoke("StartInvoke", delay);
            }
        }
    }

    protected void StartInvoke()
    {
        In();
    }

    void FixedUpdate()
    {
        Vector3 scaleCurrent;
        if (scale != null && scaleAble)
        {
            // Inside FixedUpdate, Time.deltaTime gives the fixed timestep.
            elapsed += Time.deltaTime;
            if (elapsed < time)
            {
                scaleCurrent = new Vector3();
                scaleCurrent.x = Easing.OutCubic(elapsed, scaleStart.Value.x, scaleOffset.x, time);
                scaleCurrent.y = Easing.OutCubic(elapsed, scaleStart.Value.y, scaleOffset.y, time);
                scaleCurrent.z = Easing.OutCubic(elapsed, scaleStart.Value.z, scaleOffset.z, time);
                transform.localScale = scaleCurrent;
                // scaleCurrent is reused here to hold the eased position.
                if (posInit != null)
                {
                    scaleCurrent.x = Easing.OutCubic(elapsed, posStart.Value.x, posOffset.x, time);
                    scaleCurrent.y = Easing.OutCubic(elapsed, posStart.Value.y, posOffset.y, time);
                    scaleCurrent.z = Easing.OutCubic(elapsed, posStart.Value.z, posOffset.z, time);
                    transform.localPosition = scaleCurrent;
                }
            }
            else
            {
                transform.localScale = scale.Value;
                elapsed = 0;
                scale = null;
                scaleStart = null;

                if (posInit != null)
                {
                    transform.localPosition = posEnd.Value;
                }
            }
        }
    }

    public void In()
    {
        if (posInit != null)
        {
            // On the first In, posEnd does not yet equal posInit, so the current position becomes
            // the resting point. After an Out, posEnd equals posInit, so the resting point comes
            // from posStart, which Out recorded before it moved away.
            posEnd = posEnd == posInit ? posStart : transform.localPosition;
            posStart = posInit;
            posOffset = posEnd.Value - posStart.Value;
            transform.localPosition = posStart.Value;
        }
        // Scale snaps to scaleOut first, so In always grows from scaleOut, while Out shrinks from
        // whatever the scale is now.
        transform.localScale = scaleOut;
        Scale = scaleIn;
    }

    public void Out()
    {
        if (posInit != null)
        {
            posStart = transform.localPosition;
            posEnd = posInit;
            posOffset = posEnd.Value - posStart.Value;
        }
        Scale = scaleOut;
    }

    public Vector3? Scale
    {
        set
        {
            scale = value;
            scaleStart = transform.localScale;
            scaleOffset = scale.Value - scaleStart.Value;
        }
    }

    public Vector3? PosInit
    {
        set
        {
            posInit = value;
        }
    }
}
