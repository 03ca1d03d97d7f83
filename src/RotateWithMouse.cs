/*
 * Orbits carCamera around this object on touch and mouse drags, pinch-zooms its field of view, and
 * keeps lightCamera's field of view equal to it. Update dispatches on three mode flags set by the
 * Show methods. Operate mode reads input, background mode runs an idle camera tour that changes
 * every ten seconds behind an optional mask, and upgrade mode leaves the camera alone. Tilt and
 * field of view stay within minAngle–maxAngle and minView–maxView, and FixedUpdate separately
 * eases the field of view toward a value assigned to TargetView. RotateWithMouseBak instead spins
 * this object itself on drag and pauses while an object tagged ViewUpgrade exists.
 */
using UnityEngine;

public class RotateWithMouse : MonoBehaviour
{
    //数据保存
    float rotationX = 0.0f;			// Rotation X axis
    float rotationY = 0.0f;			// Rotation Y axis
    float scaleRotationX = 3.0f;			// Rotation speed for X axis
    float scaleRotationY = 5.0f;			// Rotation speed for Y axis

    float positionX = 0.0f;			// Getpoint position X axis
    float positionY = 0.0f;			// Getpoint position Y axis
    float positionZ = 0.0f;			// Getpoint position Z axis
    float scalePosiontX = 0.1f;		// Move position speed for X axis

    /// <summary>
    /// The two most recent single-touch phases, older at index 0; only Moved and Stationary are
    /// shifted in, and any other phase resets both to Began.
    /// </summary>
    TouchPhase[] touchArray = new TouchPhase[2];

    //限制角度
    float posYMin;
    float posYMax;
    float minAngle = 7f;
    float maxAngle = 45f;

    //限制视野
    float oldDis = -1;
    /// <summary>
    /// Field-of-view bounds, divided by Constant.ratioWidth in Start; oldDis above is the previous
    /// pinch distance, with -1 meaning no pinch is in progress.
    /// </summary>
    float minView = 16f;
    float maxView = 25f;

    //使变大变小平缓
    float elapsedView = 0;
    /// <summary>
    /// Easing state for FixedUpdate: a non-null targetView means an ease is running, startView is
    /// the field of view when TargetView was set, and offsetView is the total change to apply over
    /// durationView seconds.
    /// </summary>
    float durationView = 0.2f;
    System.Nullable<float> targetView;
    System.Nullable<float> startView;
    float offsetView;

    //保存摄像机
    public Camera carCamera;
    public Camera lightCamera;

    void Start()
    {
        // Drags only count inside the middle band of the screen height: on a 1080-pixel-high
        // screen, y from 120 to 960.
        posYMin = 0.1111111111f * Screen.height;
        posYMax = 0.8888888889f * Screen.height;

        // Start divides whatever minView and maxView hold at that moment, so values passed to
        // ResetFieldOfViewRange before Start would be divided twice.
        minView /= Constant.ratioWidth;
        maxView /= Constant.ratioWidth;
    }

    void Update()
    { 
        // Nothing runs while disabled; upgrade mode and the case with no mode flag set leave the
        // camera untouched.
        if (isEnabled)
        {
            if (isOperateView)
            {
                OperateView();
            }
            else if (isBackgroundView)
            {
                BackgroundView();
            }
            else if (isUpgradeView)
            { 
            }
        }
    }

    void FixedUpdate()
    {
        // Time.deltaTime returns the fixed step inside FixedUpdate; the ease runs until
        // durationView (0.2 s) has passed, then snaps to the exact target and clears the state so
        // it stops.
        if (targetView != null)
        {
            elapsedView += Time.deltaTime;
            if (elapsedView < durationView)
            {
                // Easing.OutCubic receives elapsed time, start value, total change and duration;
                // lightCamera copies the result each step.
                carCamera.GetComponent<Camera>().fieldOfView = Easing.OutCubic(elapsedView, startView.Value, offsetView, durationView);
                lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;
            }
            else
            {
                carCamera.GetComponent<Camera>().fieldOfView = targetView.Value;
                lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;
                elapsedView = 0f;
                targetView = null;
                startView = null;
            }
        }
    }

    /// <summary>
    /// Static, so one clip position applies to every instance; the default float.MaxValue means no
    /// touch is excluded.
    /// </summary>
    private static float pressClipX = float.MaxValue;
    public static void SetClipRagionX(float x)
    {
        pressClipX = x;
    }
    /// <summary>
    /// Static and shared: false after a touch begins right of pressClipX, which blocks
    /// single-finger rotation until that touch reaches a phase other than Moved or Stationary.
    /// </summary>
    static bool handleMouse;

    private void OperateView()
    {
        float touchPosY = 0;
        // Fewer than two touches rotate the camera; two or more pinch-zoom it.
        if (Input.touchCount < 2)
        {
            //屏幕点击
            if (Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    // Returning here also skips the inertia step while a blocked touch drags.
                    if (!handleMouse) return;
                    touchArray[0] = touchArray[1];
                    touchArray[1] = Input.GetTouch(0).phase;

                    touchPosY = Input.GetTouch(0).position.y;
                    // A drag outside the band falls through; with a touch present, inertia is
                    // skipped and only oldDis is reset.
                    if (touchPosY >= posYMin && touchPosY <= posYMax)
                    {
                        // Axis deltas are scaled into degrees for this frame; reviseView applies
                        // them at once, and the final rotationX is kept so inertia can continue
                        // after release.
                        rotationX = -Input.GetAxis("Mouse X") * scaleRotationX;
                        rotationY = Input.GetAxis("Mouse Y") * scaleRotationY;

                        reviseView();

                        return;
                    }
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Stationary)
                {
                    if (!handleMouse) return;

                    touchArray[0] = touchArray[1];
                    touchArray[1] = Input.GetTouch(0).phase;
                }
                else
                {
                    //还原
                    touchArray[0] = TouchPhase.Began;
                    touchArray[1] = TouchPhase.Began;

                    handleMouse = true;
                    // A Began touch right of pressClipX disables rotation for that touch; Ended or
                    // Canceled touches just restore handleMouse.
                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        if (Input.GetTouch(0).position.x > pressClipX)
                        {
                            handleMouse = false;
                        }
                    }
                }
            }
            else if (Input.GetMouseButton(0))
            {
                // The mouse path works like a single-touch move but has no clip check.
                touchPosY = Input.mousePosition.y;
                if (touchPosY >= posYMin && touchPosY <= posYMax)
                {
                    rotationX = -Input.GetAxis("Mouse X") * scaleRotationX;
                    rotationY = Input.GetAxis("Mouse Y") * scaleRotationY;
                    reviseView();

                    return;
                }
            }
            else
            {
            }

            //松手设置标志
            if (touchArray[0] != TouchPhase.Ended && touchArray[1] == TouchPhase.Ended)
            {
                rotationX *= 10;
            }

            // Inertia only runs with no touches, so a held mouse button outside the band still
            // lets it continue.
            if (Input.touchCount == 0 && rotationX != 0)
            {
                // Clamped to ±5 degrees per frame, e.g. 7 becomes 5.
                if (rotationX > 5) rotationX = 5;
                if (rotationX < -5) rotationX = -5;

                float rate = rotationX;
                // count equals |rotationX| (divided by 0.1, then by 10), so each frame subtracts
                // range times the magnitude: 3 becomes 3 - 0.07*3 = 2.79, a 7% decay per frame
                // above magnitude 1 and 3% below.
                float count = Mathf.Abs(rotationX / scalePosiontX / 10);

                float range = 0.07f;
                if (Mathf.Abs(rotationX) < 1f) range = 0.03f;

                if (rotationX > 0)
                {
                    rotationX -= range * count;
                }
                else
                {
                    rotationX += range * count;
                }
                // The sign check stops the spin if the decrement crossed zero; otherwise the
                // camera orbits by the decayed amount in the same sense as reviseView's horizontal
                // step.
                if (rate * rotationX > 0 && count > 0)
                {
                    //旋转
                    carCamera.transform.RotateAround(this.transform.position, Vector3.up, -rotationX);
                }
                else
                {
                    rotationX = 0;
                }
            }
            // Cleared whenever fewer than two touches exist, so the next pinch starts fresh.
            oldDis = -1;
        }
        else
        {
            // The first Moved frame of a pinch only records the distance; later frames scale the
            // field of view by old over new distance.
            if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
            {
                Vector2 point1 = Input.GetTouch(0).position;
                Vector2 point2 = Input.GetTouch(1).position;
                float dis = Vector2.Distance(point1, point2);
                if (oldDis > 0)
                {
                    // Spreading the fingers from 200 to 250 pixels gives scale 0.8, so a field of
                    // view of 20 narrows to 16; if that passes a bound, scale is recomputed to
                    // land exactly on it.
                    float scale = oldDis / dis;
                    if (carCamera.GetComponent<Camera>().fieldOfView * scale < minView)
                    {
                        scale = minView / carCamera.GetComponent<Camera>().fieldOfView;
                    }
                    else if (carCamera.GetComponent<Camera>().fieldOfView * scale > maxView)
                    {
                        scale = maxView / carCamera.GetComponent<Camera>().fieldOfView;
                    }
                    //相机离人物缩小，视野变大
                    carCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView * scale;
                    lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;
                }
                oldDis = dis;
            }
            else { }
        }
    }

    // Variable for ignoring camera operations
    bool isEnabled = true;
    /// <summary>
    /// Each Show method and Enabled leave exactly one of these true, while the IsUpgradeView setter
    /// changes one alone.
    /// </summary>
    bool isOperateView = false;
    bool isBackgroundView = false;
    bool isUpgradeView = false;

    //背景视图
    float timeBackground = 0f;

    public bool IsEnabled
    {
        get { return isEnabled; }
    }

    //使变大变小平缓
    public float? TargetView
    {
        // Captures the current field of view as the start and the difference as offsetView;
        // elapsedView is only reset by FixedUpdate when an ease finishes.
        set
        {
            targetView = value;
            startView = carCamera.GetComponent<Camera>().fieldOfView;
            offsetView = targetView.Value - startView.Value;
        }
    }

    //遮罩状态
    Constant.FloatIntDelegate delMask = null;
    /// <summary>
    /// isMask is true from RandomBackgroundView until RandomBackgroundViewInvoke and freezes idle
    /// motion; the random4 values are per-second multipliers of -1, 0 or 1 times
    /// Constant.ratioWidth.
    /// </summary>
    bool isMask = false;
    float random4RotateUp = 0;
    float random4RotateRight = 0;
    float random4ViewField = 0;
    float random4PosX = 0;
    float random4PosY = 0;

    //初始镜头位置和角度
    Vector3 posInit = Vector3.zero;
    /// <summary>
    /// The pose restored by RandomBackgroundViewHalfInvoke before each random jump; zero until
    /// InitBackgroundView sets it.
    /// </summary>
    Vector3 angleInit = Vector3.zero;

    private void BackgroundView()
    {
        // Idle motion only runs while nothing is pressed; a single touch or the mouse hands over
        // to OperateView, and two or more touches do nothing.
        if (Input.touchCount == 0 && !Input.GetMouseButton(0))
        {
            if (!isMask)
            {
                // In rotate mode, if all three multipliers are zero, random4RotateUp becomes 1 so
                // the camera still orbits, at 2 degrees per second per unit of multiplier.
                if (isRotate)
                {
                    //控制旋转
                    if (random4RotateUp.CompareTo(0) == 0 && random4RotateRight.CompareTo(0) == 0 && random4ViewField.CompareTo(0) == 0) { random4RotateUp = 1; }
                    #region
                    //仅能水平旋转
                    carCamera.transform.RotateAround(this.transform.position, Vector3.up, Time.deltaTime * 2f * random4RotateUp);
                    // The field of view drifts by random4ViewField per second, and the drift is
                    // set to 0 once a bound is reached or passed, so it can overshoot by one
                    // frame's step.
                    carCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView + Time.deltaTime * random4ViewField;
                    if (carCamera.GetComponent<Camera>().fieldOfView <= minView)
                    {
                        random4ViewField = 0f;
                    }
                    else if (carCamera.GetComponent<Camera>().fieldOfView >= maxView)
                    {
                        random4ViewField = 0f;
                    }
                    lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;

                    // Elevation is the angle whose sine is the camera's world height over its
                    // distance to this object, measured before this frame's tilt; at minAngle the
                    // tilt multiplier is made positive, at maxAngle negative.
                    float angle = Mathf.Asin(carCamera.transform.position.y / Vector3.Distance(carCamera.transform.position, this.transform.position)) * Mathf.Rad2Deg;
                    carCamera.transform.RotateAround(this.transform.position + new Vector3(0, 1.5f, 0), carCamera.transform.right, Time.deltaTime * 2f * random4RotateRight);
                    if (angle <= minAngle)
                    {
                        random4RotateRight = Mathf.Abs(random4RotateRight);
                    }
                    else if (angle >= maxAngle)
                    {
                        random4RotateRight = -Mathf.Abs(random4RotateRight);
                    }
                    #endregion
                }
                else
                {
                    //控制移动
                    if (random4PosX == 0 && random4PosY == 0) { random4PosX = 1; }
                    // If both multipliers were zero, random4PosX became 1 above. Lerp by
                    // Time.deltaTime moves about 0.08 units per second along X and 0.04 along Y
                    // per unit multiplier, e.g. 0.0013 units in one 60 fps frame.
                    carCamera.transform.localPosition = Vector3.Lerp(carCamera.transform.localPosition, carCamera.transform.localPosition + new Vector3(0.08f * random4PosX, 0.04f * random4PosY, 0), Time.deltaTime);
                }

                // timeBackground only grows while untouched and unmasked, so the view changes
                // after 10 seconds of such idle time.
                timeBackground += Time.deltaTime;
                if (timeBackground > 10f)
                {
                    timeBackground = 0f;
                    RandomBackgroundView();
                }
            }
        }
        else if (Input.touchCount < 2)
        {
            OperateView();
        }
    }

    void RandomBackgroundView()
    {
        timeBackground = 0f;
        float invokeTime = 1f;
        // Without delMask the switch still waits 1 second; with it, delMask(0) supplies the mask
        // duration and isMask freezes motion. With 0.6, the camera jumps at 0.3 s and the new
        // motion starts at 0.6 s.
        if (delMask != null)
        {
            invokeTime = delMask.Invoke(0);
            isMask = true;
        }
        Invoke("RandomBackgroundViewHalfInvoke", invokeTime / 2);
        Invoke("RandomBackgroundViewInvoke", invokeTime);
    }

    protected void RandomBackgroundViewHalfInvoke()
    {
        //遮罩中间状态
        carCamera.transform.localPosition = posInit;
        // The jump happens halfway through the mask: back to the InitBackgroundView pose, then
        // either a random yaw of 0–360 degrees or a tilt of 13–37 degrees, each with equal chance
        // since Range(0, 2) returns 0 or 1.
        carCamera.transform.localEulerAngles = angleInit;

        int vert = UnityEngine.Random.Range(0, 2);
        if (vert == 0)
        {
            carCamera.transform.RotateAround(this.transform.position, Vector3.up, UnityEngine.Random.Range(0f, 360f));
        }
        else
        {
            carCamera.transform.RotateAround(this.transform.position + new Vector3(0, 1.5f, 0), carCamera.transform.right, UnityEngine.Random.Range(13f, 37f));
        }
        // Float Random.Range picks any field of view within the current bounds.
        carCamera.GetComponent<Camera>().fieldOfView = UnityEngine.Random.Range(minView, maxView);
        lightCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView;
    }

    protected void RandomBackgroundViewInvoke()
    {
        // Clearing isMask resumes idle motion. Range(1, 6) yields 1 to 5, so rotation is picked
        // with a 3 in 5 chance and movement with 2 in 5; Range(-1, 2) yields -1, 0 or 1 for each
        // multiplier.
        isMask = false;

        //back旋转上下左右随机值
        int backType = UnityEngine.Random.Range(1, 6);
        // 1,2,3转动 4,5移动
        if (backType <= 3)
        {
            isRotate = true;
            random4RotateUp = UnityEngine.Random.Range(-1, 2) * Constant.ratioWidth;
            random4RotateRight = UnityEngine.Random.Range(-1, 2) * Constant.ratioWidth;
            random4ViewField = UnityEngine.Random.Range(-1, 2) * Constant.ratioWidth;
        }
        else
        {
            isRotate = false;
            random4PosX = UnityEngine.Random.Range(-1, 2) * Constant.ratioWidth;
            random4PosY = UnityEngine.Random.Range(-1, 2) * Constant.ratioWidth;
        }

        //手动销毁遮罩
        GameObject mask = GameObject.FindGameObjectWithTag("ItemMask");
        // Any object tagged ItemMask that is found gets destroyed here.
        if (null != mask) Destroy(mask);
    }

    /// <summary>
    /// Only stores the pose; it is applied at the next mask midpoint.
    /// </summary>
    public void InitBackgroundView(Vector3 posInit, Vector3 angleInit)
    {
        this.posInit = posInit;
        this.angleInit = angleInit;
    }

    private void reviseView()
    {
        // Horizontal orbit about this object's vertical axis by -rotationX degrees.
        carCamera.transform.RotateAround(this.transform.position, Vector3.up, -rotationX);

        // Tilts only when the drag is mostly vertical: |rotationY| over 2, or |rotationX| under
        // 0.1.
        if (Mathf.Abs(rotationY) > 2 || Mathf.Abs(rotationX) < 0.1f)
        {
            // Half of rotationY is the wanted tilt, reduced so that angle - rate stays within
            // minAngle to maxAngle: with angle 10, minAngle 7 and rotationY 8, rate 4 would give
            // 6, so rate becomes 3. The pivot is 1.5 units above this object.
            float rate = rotationY / 2;
            float angle = Mathf.Asin(carCamera.transform.position.y / Vector3.Distance(carCamera.transform.position, this.transform.position)) * Mathf.Rad2Deg;
            if (angle - rate < minAngle)
            {
                rate = angle - minAngle;
            }
            else if (angle - rate > maxAngle)
            {
                rate = angle - maxAngle;
            }
            carCamera.transform.RotateAround(this.transform.position + new Vector3(0, 1.5f, 0), carCamera.transform.right, -rate);
        }
    }

    /// <summary>
    /// 禁止操作
    /// </summary>
    public void Disabled()
    {
        isEnabled = false;
    }

    /// <summary>
    /// 允许操作
    /// </summary>
    public void Enabled()
    {
        isEnabled = true;

        // Disabled leaves the flags as they are, so this restores the mode that was active,
        // preferring upgrade, then operate, then background, and defaulting to operate when none
        // is set.
        if (isUpgradeView)
        {
            isOperateView = false;
            isBackgroundView = false;
            isUpgradeView = true;
        }
        else if (isOperateView)
        {
            isOperateView = true;
            isBackgroundView = false;
            isUpgradeView = false;
        }
        else if (isBackgroundView)
        {
            isOperateView = false;
            isBackgroundView = true;
            isUpgradeView = false;
        }
        else
        {
            isOperateView = true;
            isBackgroundView = false;
            isUpgradeView = false;
        }
    }

    /// <summary>
    /// Halts any inertia spin left in rotationX.
    /// </summary>
    public void StopView()
    {
        rotationX = 0;
    }

    public void ShowOperateView()
    {
        isEnabled = true;
        isOperateView = true;
        isBackgroundView = false;
        isUpgradeView = false;
    }

    public void ShowBackgroundView(Constant.FloatIntDelegate delMask)
    {
        this.delMask = delMask;
        isEnabled = true;
        isOperateView = false;
        isBackgroundView = true;
        isUpgradeView = false;
        timeBackground = 0f;
        // Invoke with zero delay picks a first motion without the mask or the pose reset, so the
        // tour starts from the current camera pose.
        this.Invoke("RandomBackgroundViewInvoke", 0);
    }

    public void ShowUpgradeView()
    {
        isEnabled = true;
        isOperateView = false;
        isBackgroundView = false;
        isUpgradeView = true;
    }

    public float RotationX
    {
        get { return rotationX; }
        set { rotationX = value; }
    }

    /// <summary>
    /// Sets this flag alone, leaving the other mode flags as they are.
    /// </summary>
    public bool IsUpgradeView
    {
        get { return isUpgradeView; }
        set { isUpgradeView = value; }
    }
    //是否走固定路线
    bool isRotate = true;

    /*
    * 重置范围
    */
    public void ResetFieldOfViewRange(float minView, float maxView)
    {
        // Divided by Constant.ratioWidth, matching the scaling Start applies to the defaults.
        this.minView = minView / Constant.ratioWidth;
        this.maxView = maxView / Constant.ratioWidth;
    }

    /// <summary>
    /// Degrees of elevation that reviseView and the idle tilt keep the camera within.
    /// </summary>
    public void ResetAngleRange(float minAngle, float maxAngle)
    {
        this.minAngle = minAngle;
        this.maxAngle = maxAngle;
    }

    public void ShowMaxView()
    {
        // Eases the field of view to minView, its lower bound, over durationView.
        this.TargetView = minView;
    }

    public void ShowMiddleView()
    {
        // Eases to the midpoint; e.g. bounds 16 and 25 give 20.5.
        this.TargetView = (minView + maxView) / 2;
    }
}
/// <summary>
/// Drag handling like RotateWithMouse, but it rotates this object about world Y instead of orbiting
/// the camera, zooms carCamera only, and has no modes.
/// </summary>
public class RotateWithMouseBak : MonoBehaviour
{
    float rotationX = 0.0f;			// Rotation X axis
    float rotationY = 0.0f;			// Rotation Y axis
    float scaleRotationX = 1.6f;			// Rotation speed for X axis
    float scaleRotationY = 5.0f;			// Rotation speed for Y axis

    float positionX = 0.0f;			// Getpoint position X axis
    float positionY = 0.0f;			// Getpoint position Y axis
    float positionZ = 0.0f;			// Getpoint position Z axis
    float scalePosiontX = 0.1f;		// Move position speed for X axis

    TouchPhase[] touchArray = new TouchPhase[2];

    float posYMin;
    float posYMax;

    float minX = 0.05f;
    float maxX = 0.5f;

    float oldDis = -1;
    float minView = 20;
    float maxView = 25;

    public Camera carCamera;

    void Start()
    {
        posYMin = 0.1111111111f * Screen.height;
        posYMax = 0.8888888889f * Screen.height;
    }

    void Update()
    {
        // A scene object tagged ViewUpgrade, looked up every frame, suspends all input handling.
        GameObject viewUpgrade = GameObject.FindGameObjectWithTag("ViewUpgrade");

        if (null == viewUpgrade && isEnabled)
        {
            float touchPosY = 0f;

            if (Input.touchCount < 2)
            {
                //屏幕点击
                if (Input.touchCount == 1)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Moved)
                    {
                        touchArray[0] = touchArray[1];
                        touchArray[1] = Input.GetTouch(0).phase;

                        touchPosY = Input.GetTouch(0).position.y;

                        if (touchPosY >= posYMin && touchPosY <= posYMax)
                        {
                            rotationX = -Input.GetAxis("Mouse X") * scaleRotationX;
                            rotationY = Input.GetAxis("Mouse Y") * scaleRotationY;

                            reviseView();

                            return;
                        }

                    }
                    else if (Input.GetTouch(0).phase == TouchPhase.Stationary)
                    {
                        touchArray[0] = touchArray[1];
                        touchArray[1] = Input.GetTouch(0).phase;
                    }
                    else
                    {
                        //还原
                        touchArray[0] = TouchPhase.Began;
                        touchArray[1] = TouchPhase.Began;
                    }
                }
                else if (Input.GetMouseButton(0))
                {
                    touchPosY = Input.mousePosition.y;   

                    if (touchPosY >= posYMin && touchPosY <= posYMax)
                    {
                        rotationX = -Input.GetAxis("Mouse X") * scaleRotationX;
                        rotationY = Input.GetAxis("Mouse Y") * scaleRotationY;
                        reviseView();

                        return;
                    }
                }
                else
                {
                }

                //松手设置标志
                if (touchArray[0] == TouchPhase.Moved && touchArray[1] == TouchPhase.Stationary)
                {
                    // Boosts by 10 when the two latest recorded phases are Moved then Stationary.
                    rotationX *= 10;
                }

                //速度不为0时惯性效果
                if (rotationX != 0)
                {
                    if (rotationX > 5) rotationX = 5;
                    if (rotationX < -5) rotationX = -5;

                    float rate = rotationX;
                    // count is truncated to an integer: rotationX 3 gives 3/0.1/5 = 6, subtracting
                    // 0.42 to reach 2.58; below magnitude 0.5 count is 0 and the spin stops.
                    int count = (int)Mathf.Abs(rotationX / scalePosiontX / 5);

                    if (rotationX > 0)
                    {
                        rotationX -= 0.07f * count;
                    }
                    else
                    {
                        rotationX += 0.07f * count;
                    }
                    if (rate * rotationX > 0 && count > 0)
                    {
                        //旋转
                        this.transform.Rotate(0, rotationX, 0, Space.World);
                    }
                    else
                    {
                        rotationX = 0;
                    }
                }
                oldDis = -1;
            }
            else
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
                {
                    Vector2 point1 = Input.GetTouch(0).position;
                    Vector2 point2 = Input.GetTouch(1).position;
                    float dis = Vector2.Distance(point1, point2);
                    if (oldDis > 0)
                    {
                        float scale = oldDis / dis;
                        if (carCamera.GetComponent<Camera>().fieldOfView * scale < minView)
                        {
                            scale = minView / carCamera.GetComponent<Camera>().fieldOfView;
                        }
                        else if (carCamera.GetComponent<Camera>().fieldOfView * scale > maxView)
                        {
                            scale = maxView / carCamera.GetComponent<Camera>().fieldOfView;
                        }
                        //相机离人物缩小，视野变大
                        carCamera.GetComponent<Camera>().fieldOfView = carCamera.GetComponent<Camera>().fieldOfView * scale;
                    }
                    oldDis = dis;
                }
                else { }
            }
        }
    }

    public float RotationX
    {
        get { return rotationX; }
        set { rotationX = value; }
    }

    /// <summary>
    /// Applies the horizontal drag to this object about world Y.
    /// </summary>
    private void reviseView()
    {
        this.transform.Rotate(0, rotationX, 0, Space.World);

        if (Mathf.Abs(rotationY) > 1)
        {
            float rate = carCamera.transform.rotation.x;

            if (rate - rotationY/100 < minX)
            {
                rotationY = (rate - minX) * 100;
            }
            else if (rate - rotationY/100 > maxX)
            {
                rotationY = (rate - maxX) * 100;
            }
        }
    }

    // Variable for ignoring camera operations
    public bool isEnabled = true;
}
