/*
 * Drives the 3D car display by swapping in the car model, painting it, and moving the main camera,
 * the car view and the RotateWithMouse rotator between a normal view and a close upgrade view.
 * ViewUpgrade and ViewNormal store start values and deltas in shared fields. Update then calls
 * UpdateCarView every frame to ease those values over half a second with Easing.OutCubic, and the
 * rotator stays disabled until the tween ends. Whenever the main camera's field of view changes,
 * the light camera's is copied from it. The background and operate resets place this widget, set
 * field-of-view and angle ranges on the rotator, and show it.
 */
using UnityEngine;

public class CarShowWidget : AbstractWidget
{
    public GameObject carView;
    
    public RotateWithMouse carShow;
    
    public GameObject carCube;
    
    public GameObject platform;
    
    public GameObject imgShadow;

    public GameObject mainCamera;

    public GameObject lightCamera;

    /// <summary>
    /// The BACKGROUND and OPERATE constant sets hold the same values, so both reset methods produce
    /// the same placement; editing one set changes only its own reset.
    /// </summary>
    private static Vector3 CAMERA_POS_BACKGROUND = new Vector3(-4.0f, 1.6f, 5f);

    private static Vector3 CAMERA_ROT_BACKGROUND = new Vector3(9f, 143f, 0.0f);

    private static int CAMERA_VIEW_FIELD_BACKGROUND = 40;

    private static float CAMERA_ANGLE_MIN_BACKGROUND = 13f;

    private static float CAMERA_ANGLE_MAX_BACKGROUND = 45f;

    private static Vector3 CAMERA_POS_OPERATE = new Vector3(-4.0f, 1.6f, 5f);

    private static Vector3 CAMERA_ROT_OPERATE = new Vector3(9f, 143f, 0.0f);

    private static int CAMERA_VIEW_FIELD_OPERATE = 40;

    private static float CAMERA_ANGLE_MIN_OPERATE = 13f;

    private static float CAMERA_ANGLE_MAX_OPERATE = 45f;

    /// <summary>
    /// Start values of the tween, recorded by ViewUpgrade or ViewNormal. UpdateCarView eases away
    /// from these, and ViewNormal uses the ones saved by ViewUpgrade as its return target.
    /// </summary>
    private Vector3 mainCameraPos;

    private Vector3 mainCameraEuler;

    private float mainCameraView;

    private Vector3 carViewPos;

    private Vector3 carViewParentEuler;

    private Vector3 carViewEuler;

    /// <summary>
    /// A duration above zero means a tween is running. UpdateCarView sets both fields back to zero
    /// when elapsed reaches the duration.
    /// </summary>
    private float duration2CarUpgrade;

    private float elapsed2CarUpgrade;

    /// <summary>
    /// Total change over the tween for each value, computed as target minus start.
    /// </summary>
    private Vector3 deltaMainCameraPos;

    private float deltaMainCameraView;

    private Vector3 deltaCarViewPos;

    private Vector3 deltaCarViewParentEuler;

    private Vector3 deltaCarViewEuler;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
        // Dividing by the ratio widens the view on resized screens: 40 degrees with ratio 0.8
        // becomes 50.
        mainCamera.GetComponent<Camera>().fieldOfView = mainCamera.GetComponent<Camera>().fieldOfView / Constant.ratioChanged;
        lightCamera.GetComponent<Camera>().fieldOfView = mainCamera.GetComponent<Camera>().fieldOfView;
    }

    private void Update()
    {
        UpdateCarView();
    }

    /// <summary>
    /// Replaces the displayed car with a new view car built at the old car's local position and
    /// rotation under the same parent. It then destroys the old car, so carCube always refers to
    /// the current car.
    /// </summary>
    public void ShowCar(CarInfo carInfo)
    {
        if (carCube.GetComponent<CarLightRotation>())
        {
            carCube.GetComponent<CarLightRotation>().Hide();
        }
        var trans = carCube.GetComponent<Transform>();
        var go = CarFacotry.CreateViewCar(carInfo.Alias, trans.localPosition, trans.localRotation);
        if (!go.GetComponent<CarLightRotation>())
        {
            go.AddComponent("CarLightRotation");
            // Start is called by hand so the newly added component is initialised now rather than
            // before its first Update.
            go.GetComponent<CarLightRotation>().Start();
        }
        if (!go.GetComponent<Rigidbody>())
        {
            go.AddComponent("Rigidbody");
        }
        // Made kinematic with gravity off so that physics does not move the displayed car.
        go.GetComponent<Rigidbody>().useGravity = false;
        go.GetComponent<Rigidbody>().isKinematic = true;
        go.GetComponent<Transform>().parent = trans.parent;
        // While the platform is visible, the car's own Shadow child is removed and imgShadow is
        // shown instead; when the platform is hidden, imgShadow is hidden too.
        if (platform.activeSelf)
        {
            var shadow = go.transform.Find("Shadow");
            if (null != shadow)
            {
                Destroy(shadow.gameObject);
            }
        }
        imgShadow.SetActive(platform.activeSelf);
        MaterialFactory.SetupForView(go, carInfo.PaintCurrent);
        // The old car is destroyed only after the new one is set up and reparented.
        Destroy(carCube);
        carCube = go;
    }

    protected void ShowCarInvoke()
    {
        if (carCube.GetComponent<CarLightRotation>())
        {
            carCube.GetComponent<CarLightRotation>().Show();
        }
    }

    /// <summary>
    /// 更新车的颜色
    /// </summary>
    public void UpdateCarPaint(PaintInfo info)
    {
        MaterialFactory.SetupForView(carCube, info);
    }

    /// <summary>
    /// 升级查看车辆
    /// </summary>
    public bool ViewUpgrade(bool hasAnimation)
    {
        // Does nothing unless the rotator is enabled, and returns that flag so the caller knows
        // whether the view switched. The current poses are saved first, because they serve as both
        // the tween start and the values ViewNormal later returns to.
        if (carShow.IsEnabled)
        {
            mainCameraPos = mainCamera.transform.localPosition;
            mainCameraEuler = mainCamera.transform.localEulerAngles;
            mainCameraView = mainCamera.GetComponent<Camera>().fieldOfView;
            carViewPos = carView.transform.localPosition;
            carViewParentEuler = carView.transform.localEulerAngles;
            carViewEuler = carView.transform.localEulerAngles;
            carShow.IsUpgradeView = true;
            if (hasAnimation)
            {
                // The camera rotation snaps at once; only position, field of view and the car
                // poses are eased.
                mainCamera.transform.localEulerAngles = new Vector3(6.856901f, 121.9393f, 358.2538f);
                deltaMainCameraPos = new Vector3(-8.379142f, 2.300615f, 8.12749f) - mainCameraPos;
                // Target field of view of 15, scaled by the ratio in the same way as in Start.
                deltaMainCameraView = 15.0F / Constant.ratioChanged - mainCameraView;
                deltaCarViewPos = new Vector3(0f, 0f, 0f) - carViewPos;
                deltaCarViewParentEuler = new Vector3(0f, 0f, 0f) - carViewParentEuler;
                deltaCarViewEuler = new Vector3(0f, 0f, 0f) - carViewEuler;
                duration2CarUpgrade = 0.5f;
                elapsed2CarUpgrade = 0f;
            }
            else
            {
                // Without animation every value is set directly and the rotator is re-enabled
                // immediately, matching where the tween would end.
                mainCamera.transform.localEulerAngles = new Vector3(6.856901f, 121.9393f, 358.2538f);
                mainCamera.transform.localPosition = new Vector3(-8.379142f, 2.300615f, 8.12749f);
                mainCamera.GetComponent<Camera>().fieldOfView = 15.0F / Constant.ratioChanged;
                lightCamera.GetComponent<Camera>().fieldOfView = mainCamera.GetComponent<Camera>().fieldOfView;
                carView.transform.localPosition = new Vector3(0f, 0f, 0f);
                carView.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                carShow.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                carShow.Enabled();
                carShow.RotationX = 0.0f;
                carView.SetActive(true);
            }
            // carCube has a CarLightRotation, because ShowCar adds one when it is missing.
            carCube.GetComponent<CarLightRotation>().ShowUpView();
        }
        return carShow.IsEnabled;
    }

    /// <summary>
    /// 常规查看车辆
    /// </summary>
    public bool ViewNormal()
    {
        // Snaps back to the rotation saved by ViewUpgrade and eases everything else back. Example:
        // saved field of view 50 and current 18.75 give a delta of 31.25 from a start of 18.75.
        if (carShow.IsEnabled)
        {
            mainCamera.transform.localEulerAngles = mainCameraEuler;
            // Deltas must be computed before the saved fields below are overwritten with the
            // current pose; otherwise every delta would be zero.
            deltaMainCameraPos = mainCameraPos - mainCamera.transform.localPosition;
            deltaMainCameraView = mainCameraView - mainCamera.GetComponent<Camera>().fieldOfView;
            deltaCarViewPos = carViewPos - carView.transform.localPosition;
            deltaCarViewParentEuler = carViewParentEuler - carView.transform.localEulerAngles;
            deltaCarViewEuler = carViewEuler - carShow.transform.localEulerAngles;
            mainCameraPos = mainCamera.transform.localPosition;
            mainCameraEuler = mainCamera.transform.localEulerAngles;
            mainCameraView = mainCamera.GetComponent<Camera>().fieldOfView;
            carViewPos = carView.transform.localPosition;
            carViewParentEuler = carView.transform.localEulerAngles;
            carViewEuler = carShow.transform.localEulerAngles;
            duration2CarUpgrade = 0.5f;
            elapsed2CarUpgrade = 0f;
            carCube.GetComponent<CarLightRotation>().BackShowView();
            carShow.IsUpgradeView = false;
        }
        return carShow.IsEnabled;
    }

    public void UpdateCarView()
    {
        // Runs only while a tween is active; otherwise this method does nothing each frame.
        if (duration2CarUpgrade > 0f)
        {
            elapsed2CarUpgrade += Time.deltaTime;
            if (elapsed2CarUpgrade < duration2CarUpgrade)
            {
                // Each frame the rotator is kept disabled and its X rotation at zero, so mouse
                // input cannot fight the tween.
                carShow.Disabled();
                carShow.RotationX = 0f;
                Vector3 vec;
                vec = new Vector3(); 
                float curV = elapsed2CarUpgrade;
                // OutCubic(elapsed, start, delta, duration) moves each component from start toward
                // start + delta, fast at first and slowing near the end.
                vec.x = Easing.OutCubic(curV, mainCameraPos.x, deltaMainCameraPos.x, duration2CarUpgrade);
                vec.y = Easing.OutCubic(curV, mainCameraPos.y, deltaMainCameraPos.y, duration2CarUpgrade);
                vec.z = Easing.OutCubic(curV, mainCameraPos.z, deltaMainCameraPos.z, duration2CarUpgrade);
                mainCamera.transform.localPosition = vec;
                mainCamera.GetComponent<Camera>().fieldOfView = Easing.OutCubic(curV, mainCameraView, deltaMainCameraView, duration2CarUpgrade);
                lightCamera.GetComponent<Camera>().fieldOfView = mainCamera.GetComponent<Camera>().fieldOfView;
                vec.x = Easing.OutCubic(curV, carViewPos.x, deltaCarViewPos.x, duration2CarUpgrade);
                vec.y = Easing.OutCubic(curV, carViewPos.y, deltaCarViewPos.y, duration2CarUpgrade);
                vec.z = Easing.OutCubic(curV, carViewPos.z, deltaCarViewPos.z, duration2CarUpgrade);
                carView.transform.localPosition = vec;
                vec.x = Easing.OutCubic(curV, carViewParentEuler.x, deltaCarViewParentEuler.x, duration2CarUpgrade);
                vec.y = Easing.OutCubic(curV, carViewParentEuler.y, deltaCarViewParentEuler.y, duration2CarUpgrade);
                vec.z = Easing.OutCubic(curV, carViewParentEuler.z, deltaCarViewParentEuler.z, duration2CarUpgrade);
                carView.transform.localEulerAngles = vec;
                vec.x = Easing.OutCubic(curV, carViewEuler.x, deltaCarViewEuler.x, duration2CarUpgrade);
                vec.y = Easing.OutCubic(curV, carViewEuler.y, deltaCarViewEuler.y, duration2CarUpgrade);
                vec.z = Easing.OutCubic(curV, carViewEuler.z, deltaCarViewEuler.z, duration2CarUpgrade);
                carShow.transform.localEulerAngles = vec;
            }
            else
            {
                // The rotator is re-enabled only here, so user rotation is blocked for the full
                // half second.
                carShow.Enabled();
                elapsed2CarUpgrade = 0f;
                duration2CarUpgrade = 0f;
            }
        }
    }

    /// <summary>
    /// Hide moves the car view out of sight and turns off the rotator component itself, unlike
    /// Disabled, which goes through carShow.Disabled().
    /// </summary>
    public override void Hide()
    {
        OutView();
        carShow.enabled = false;
    }

    public override void Show()
    {
        InView();
        carShow.enabled = true;
    }

    public override void OutView()
    {
        // Moved 100 units up instead of deactivated, so the car objects keep running.
        carView.transform.localPosition = new Vector3(0f, 100f, 0f);
    }

    public override void InView()
    {
        carView.transform.localPosition = new Vector3(0f, 0f, 0f);
    }

    public override void Disabled()
    {
        carShow.Disabled();
    }

    public override void Enabled()
    {
        carShow.Enabled();
    }

    /// <summary>
    /// 初始化Background车辆查看的所有参数
    /// </summary>
    public void ResetCarView4BackgroundView()
    {
        // These constants position this widget's own transform and are also passed to the rotator
        // as its background view.
        transform.localPosition = CAMERA_POS_BACKGROUND;
        transform.localEulerAngles = CAMERA_ROT_BACKGROUND;
        carShow.InitBackgroundView(CAMERA_POS_BACKGROUND, CAMERA_ROT_BACKGROUND);
        carShow.StopView();
        Show();
        platform.SetActive(true);
        // The camera gets the ratio-scaled value, while the rotator's allowed range is plus or
        // minus 5 around the unscaled 40, that is 35 to 45.
        mainCamera.GetComponent<Camera>().fieldOfView = CAMERA_VIEW_FIELD_BACKGROUND / Constant.ratioChanged;
        lightCamera.GetComponent<Camera>().fieldOfView = mainCamera.GetComponent<Camera>().fieldOfView;
        carShow.ResetFieldOfViewRange(CAMERA_VIEW_FIELD_BACKGROUND - 5, CAMERA_VIEW_FIELD_BACKGROUND + 5);
        carShow.ResetAngleRange(CAMERA_ANGLE_MIN_BACKGROUND, CAMERA_ANGLE_MAX_BACKGROUND);
    }

    /// <summary>
    /// 重置车辆查看相机的位置-初步车辆操作
    /// </summary>
    public void ResetCarView4OperateView()
    {
        // Unlike the background reset, this reset does not call InitBackgroundView on the rotator.
        transform.localPosition = CAMERA_POS_OPERATE;
        transform.localEulerAngles = CAMERA_ROT_OPERATE;
        carShow.StopView();
        Show();
        platform.SetActive(true);
        ResetFieldOfView4OperateView();
        carShow.ResetFieldOfViewRange(CAMERA_VIEW_FIELD_OPERATE - 5, CAMERA_VIEW_FIELD_OPERATE + 5);
        carShow.ResetAngleRange(CAMERA_ANGLE_MIN_OPERATE, CAMERA_ANGLE_MAX_OPERATE);
    }

    /// <summary>
    /// 重置车辆查看相机的Field of View-初步车辆操作
    /// </summary>
    public void ResetFieldOfView4OperateView()
    {
        mainCamera.GetComponent<Camera>().fieldOfView = CAMERA_VIEW_FIELD_OPERATE / Constant.ratioChanged;
        lightCamera.GetComponent<Camera>().fieldOfView = mainCamera.GetComponent<Camera>().fieldOfView;
    }

    public void ShowOperateView()
    {
        carShow.ShowOperateView();
    }

    public void ShowBackgroundView(Constant.FloatIntDelegate delMask)
    {
        carShow.ShowBackgroundView(delMask);
    }

    public void ShowUpgradeView()
    {
        carShow.ShowUpgradeView();
    }
}
