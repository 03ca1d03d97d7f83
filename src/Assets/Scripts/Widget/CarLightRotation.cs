/*
 * Gives a car a point light that orbits it and can park in front for close-up viewing. The light
 * is created lazily, and every public method calls Start first, so callers may use them before
 * Unity runs Start. Update moves the light only while it is orbiting and enabled.
 */
using UnityEngine;

/// <summary>
/// 车库中展示车辆的灯光：一盏围绕车辆转动的灯，使高光在车漆上扫过；
/// 升级界面（镜头靠近车头）时停在车头前上方，返回时继续转动
/// </summary>
public class CarLightRotation : MonoBehaviour
{
    /// <summary>
    /// Degrees per second, so one full orbit takes 12 seconds.
    /// </summary>
    private const float SPEED_ROTATION = 30f;     // 度/秒
    private const float INTENSITY_LIGHT = 0.6f;
    private const float RANGE_LIGHT = 15f;

    /// <summary>
    /// Both positions are local to the car, because the light is parented under it.
    /// </summary>
    private static Vector3 POS_LIGHT_SHOW = new Vector3(0f, 3f, -4f);
    private static Vector3 POS_LIGHT_UP = new Vector3(-3f, 2f, 3f);

    private GameObject objLight;
    private Light carLight;
    private bool isRotating;

    public void Start()
    {
        // Start runs once from Unity and again from each public method; this guard keeps the light
        // from being created twice.
        if (null != objLight)
        {
            return;
        }
        objLight = new GameObject("CarLight");
        objLight.transform.parent = transform;
        carLight = objLight.AddComponent<Light>();
        carLight.type = LightType.Point;
        carLight.intensity = INTENSITY_LIGHT;
        carLight.range = RANGE_LIGHT;
        BackShowView();
    }

    private void Update()
    {
        // While the light is disabled, the orbit pauses and later resumes from the same angle.
        if (isRotating && carLight.enabled)
        {
            // Turns around the car's own up axis through its position; at 60 fps one frame moves
            // 0.5 degrees.
            objLight.transform.RotateAround(transform.position, transform.up, SPEED_ROTATION * Time.deltaTime);
            objLight.transform.LookAt(transform);
        }
    }

    public void Show()
    {
        Start();
        carLight.enabled = true;
    }

    public void Hide()
    {
        Start();
        carLight.enabled = false;
    }

    /// <summary>
    /// 升级查看：灯停在车头前上方
    /// </summary>
    public void ShowUpView()
    {
        Start();
        // Stop orbiting first, or the next Update would carry the light away from the parked spot.
        isRotating = false;
        objLight.transform.localPosition = POS_LIGHT_UP;
        objLight.transform.LookAt(transform);
    }

    /// <summary>
    /// 回到常规查看：灯回到起点继续转动
    /// </summary>
    public void BackShowView()
    {
        Start();
        // Resets to the orbit start point rather than resuming from the angle where ShowUpView
        // stopped it.
        objLight.transform.localPosition = POS_LIGHT_SHOW;
        objLight.transform.LookAt(transform);
        isRotating = true;
    }
}
