/*
 * Orbits a camera around a displayed car. A touch drag that begins on a raycast hit, or a mouse
 * drag on macOS, moves the yaw x and pitch y. On release, the finger speed over the last 0.2 s
 * comes from a five-slot ring buffer of samples and keeps the car spinning with decay. Update
 * gathers input and the spin, then LateUpdate wraps the yaw, clamps the pitch and places the
 * camera distance units back along its own view direction from lookCar.
 */
using UnityEngine;

public class CarShow : MonoBehaviour
{
    public Transform lookCar;
    /// <summary>
    /// Gates only the touch path; the mouse path and the coasting spin ignore it.
    /// </summary>
    public static bool isEnable = true;

    /// <summary>
    /// Start overwrites both limits: Ymin becomes 10 and Ymax becomes the starting pitch plus 25.
    /// </summary>
    public float Ymin;
    public float Ymax;

    private Vector3 originPosition;
    private Vector3 orginAngel;

    private Camera showCamera;

    /// <summary>
    /// x holds yaw (euler y), y holds pitch (euler x) and z holds roll, matching the argument order
    /// of Quaternion.Euler(y, x, z).
    /// </summary>
    private float x;
    private float y;
    private float z;

    private float distance;
    private float originDistance;

    private Vector2 cancelVelocity;

    /// <summary>
    /// -1 means no drag is held, so the coasting spin in Update runs.
    /// </summary>
    private int fingerId = -1;

    //减速有关的
    private int NUM_PAST = 5;
    private float LONGEST_PAST_TIME = 0.2f;
    private Vector2[] prePosition = new Vector2[5];
    /// <summary>
    /// The times start at -1 so that unused slots fall outside any recent window.
    /// </summary>
    private float[] preTime = new float[] { -1, -1, -1, -1, -1 };
    private int mLastTouch;
    private Vector2 screenScale;
    // Use this for initialization
    void Start()
    {
        originPosition = transform.position;
        orginAngel = this.transform.eulerAngles;

        showCamera = this.camera;

        x = orginAngel.y;
        y = orginAngel.x;
        z = orginAngel.z;

        Ymin = 10;
        Ymax = y + 25;

        distance = Vector3.Distance(transform.position, lookCar.position);
        originDistance = distance;
    }

    void AddTheTouchPoint(Vector2 position)
    {
        //添加
        int index = mLastTouch + 1 <= NUM_PAST - 1 ? mLastTouch + 1 : 0;

        prePosition[index] = position;
        preTime[index] = Time.time;
        mLastTouch = index;
    }

    Vector2 GetCurrentVeloity()
    {
        int end = mLastTouch;
        int start = mLastTouch;
        // The walk moves back from the newest sample while samples lie within 0.2 s and stops
        // before coming round to end again. For samples at 1.00, 1.05 and 1.10 s, start reaches
        // the 1.00 slot, length is 3 and the velocity is (p[1.10] - p[1.00]) / 0.10 pixels per
        // second.
        float startTime = preTime[end] - LONGEST_PAST_TIME;

        int index = start - 1 <= -1 ? NUM_PAST - 1 : start - 1;
        while (preTime[index] >= startTime && index != end)
        {
            start = index;
            index = start - 1 <= -1 ? NUM_PAST - 1 : start - 1;
        }

        int length = (end - start + NUM_PAST) % NUM_PAST + 1;
        // A single sample gives no time span, so the result is zero and no division by zero
        // occurs.
        if (length < 2)
            return Vector2.zero;
        Vector2 d = prePosition[end] - prePosition[start];
        return d / (preTime[end] - preTime[start]);

    }

    //是否选中这个物体
    bool Raycast(Vector3 inpos)
    {
        RaycastHit hit;

        Ray ray = showCamera.ScreenPointToRay(inpos);

        // The ray reaches as far as the camera's clip range and hits only layers the camera
        // renders.
        if (Physics.Raycast(ray, out hit, showCamera.farClipPlane - showCamera.nearClipPlane, showCamera.cullingMask))
        {
            return true;

        }
        return false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0 && isEnable)
        {
            // Only the first touch is read, and a drag counts only if it began on the car.
            Touch touch = Input.GetTouch(0);

            //判断射线是否选中
            if (touch.phase == TouchPhase.Began && Raycast(touch.position))
            {
                fingerId = touch.fingerId;
            }
            else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
            {
                cancelVelocity = GetCurrentVeloity();
                // This scales pixels per second into degrees of yaw per frame: 500 px/s becomes
                // 0.5.
                cancelVelocity *= 0.001f;

                fingerId = -1;
            }
            else if (fingerId != -1)
            {
                AddTheTouchPoint(touch.position);

                // Each pixel of drag turns the view 0.1 degree.
                x += touch.deltaPosition.x * 0.1f;
                y -= touch.deltaPosition.y * 0.1f;
            }
        }
        //鼠标版本
        if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor)
        {
            if (Input.GetMouseButton(0))
            {
                x += Input.GetAxis("Mouse X") * 1;
                y += -Input.GetAxis("Mouse Y") * 1;

                AddTheTouchPoint(Input.mousePosition);

                // Vertical mouse drag also zooms, but the clamp below keeps distance within 1 unit
                // of the start.
                distance -= Input.GetAxis("Mouse Y") * 0.1f;
            }
            else if (Input.GetMouseButtonUp(0)) 
            {
                cancelVelocity = GetCurrentVeloity();
                cancelVelocity *= 0.001f;
            }
        }

        //松手减速
        if (fingerId == -1)
        {
            // This applies only while no finger drag is held, so a live drag is never fought by
            // the leftover spin.
            x += GetXSpeed();
        }
        distance = Mathf.Clamp(distance, originDistance - 1, originDistance + 1);

    }

    float GetXSpeed()
    {
        // Decay is applied before the value is returned: 0.5 gives 0.49, 0.48 and so on, and it
        // drops to 0.1 or below after about 80 frames, when the spin stops.
        if (Mathf.Abs(cancelVelocity.x) > 0.1f)
        {
            cancelVelocity.x = cancelVelocity.x * 0.98f;
            return cancelVelocity.x;
        }

        return 0;
    }

    void LateUpdate()
    {
        if (lookCar != null)
        {
            //对角度范围做出限制。
            if (x < -360F)
            {
                x = x + 360F;
            }
            else if (x > 360F)
            {
                x = x - 360F;
            }

            //限制眼睛高度
            if (y < Ymin)
            {
                y = Ymin;
            }
            else if (y > Ymax)
            {
                y = Ymax;
            }

            Quaternion roationEarth = Quaternion.Euler(y, x, z);
            // Rotating (0, 0, -distance) puts the camera behind the car along its own forward
            // axis, so it faces lookCar.
            Vector3 position = roationEarth * new Vector3(0.0f, 0.0f, -distance) + lookCar.position;

            this.transform.rotation = roationEarth;

            this.transform.position = position;
        }
    }
}
