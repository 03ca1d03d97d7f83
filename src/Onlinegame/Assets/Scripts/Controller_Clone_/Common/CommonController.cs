/*
 * Relays view commands to the CarShowWidget and CommonView on the same GameObject, both cached in
 * Awake, so the public methods need Awake to have run. Start disables the car view, starts
 * background music, sets the time scale to 1 and creates the scene for the stored scene index. The
 * operate and background views each reset the car camera, show a car, open the widget's view and
 * then have CommonView swap lightmaps.
 */
using UnityEngine;

public class CommonController : AbstractController
{

    private CommonView commonView;
    public CarShowWidget carShowWidget;

    void Awake()
    {
        commonView = GetComponent<CommonView>();
        carShowWidget = GetComponent<CarShowWidget>();
    }

    // Use this for initialization
    void Start()
    {
        DisableView();
        AudioUtil.PlayBackgroundMusic();
        Time.timeScale = 1;
		SceneConstant.CreateScene (SceneConstant.sceneIndex);
    }

    public override void Update()
    {
        //检查陀螺仪
        GameSettings.CheckGravitySensor();
    }

    public void EnableView()
    {
        carShowWidget.Enabled();
    }

    public void DisableView()
    {
        carShowWidget.Disabled();
    }

    public void HideCarView() {
        carShowWidget.Hide();
    }

    public void ShowCarView() {
        carShowWidget.Show();
    }

    public void CarOutView() {
        carShowWidget.OutView();
    }

    public void CarInView() {
        carShowWidget.InView();
    }

    public void ShowOperateView()
    {
        carShowWidget.ResetCarView4OperateView();
        // The operate view shows the selected car, while the background view shows the main car.
        carShowWidget.ShowCar(CarInfoModel.GetSelected());
        carShowWidget.ShowOperateView();

        commonView.ShowOperateView();
    }

    public void ResetFieldOfView4OperateView()
    {
        carShowWidget.ResetFieldOfView4OperateView();
    }

    public void ShowBackgroundView(Constant.FloatIntDelegate delMask)
    {
        carShowWidget.ResetCarView4BackgroundView();
        carShowWidget.ShowCar(CarInfoModel.GetMainCarInfo());
        carShowWidget.ShowBackgroundView(delMask);

        commonView.ShowBackgroundView();
    }

    public void ShowUpgradeView()
    {
        carShowWidget.ShowUpgradeView();
    }

    public override void Back(GameObject button) { }
}
