/*
 * Two-state toggle made of an on and an off LabelButtonWidget. A click on this object flips isOn,
 * redraws both buttons and calls delOn or delOff. TurnOn and TurnOff set the state from code and
 * redraw without calling either delegate. Disabled fades both buttons and stops clicks from
 * flipping the state.
 */
using UnityEngine;

public class SwitchButtonWidget : AbstractWidget
{
    public UILabel label;

    public LabelButtonWidget btnOn;

    public LabelButtonWidget btnOff;

    public UIEventListener.VoidDelegate delOn;

    public UIEventListener.VoidDelegate delOff;

    /// <summary>
    /// Only Disabled changes this flag, and no method here sets it back to true.
    /// </summary>
    private bool isSwitchAble = true;

    public bool isOn = true;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
        // Assigning replaces any onClick handler already on this object's listener.
        UIEventListener.Get(gameObject).onClick = SwitchState;
    }

    public void SetLabel(string txt)
    {
        label.text = txt;
    }

    /// <summary>
    /// 初始化文本信息
    /// </summary>
    public void InitLabel(string labelTitle, string labelOn, string labelOff)
    {
        label.text = labelTitle;
        btnOn.SetLabel(labelOn);
        btnOff.SetLabel(labelOff);
    }

    /// <summary>
    /// 初始化响应方法
    /// </summary>
    public void InitDelegate(UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
    {
        this.delOn = delOn;
        this.delOff = delOff;
    }

    public void TurnOn()
    {
        isOn = true;
        ShowState(true);
    }

    public void TurnOff()
    {
        isOn = false;
        ShowState(true);
    }

    public override void Disabled()
    {
        btnOn.Disabled(false);
        btnOff.Disabled(false);
        // Disabled(false) switched UIButton off, so it is switched back on here; UIButtonScale
        // stays off.
        btnOn.GetComponent<UIButton>().enabled = true;
        btnOff.GetComponent<UIButton>().enabled = true;
        btnOn.SetAlpha(0.7f);
        btnOff.SetAlpha(0.7f);
        isSwitchAble = false;
    }

    private void SwitchState(GameObject button)
    {
        if (isSwitchAble)
        {
            isOn = !isOn;
            ShowState(false);
        }
    }

    /// <summary>
    /// isInit is true for TurnOn and TurnOff, which suppresses the delegates. The active side shows
    /// its background, puts its label at x = 0 and colours it orange. The inactive side hides its
    /// background, greys its label and moves it to x = 10 for the off button or x = -10 for the on
    /// button.
    /// </summary>
    private void ShowState(bool isInit)
    {
        if (isOn)
        {
            btnOn.GetObjBG().SetActive(true);
            btnOn.GetObjLabel().transform.localPosition = new Vector3(0f, btnOn.GetObjLabel().transform.localPosition.y, btnOn.GetObjLabel().transform.localPosition.z);
            btnOn.SetLabelColor(new Color(0.7019608f, 0.21568628f, 0f));
            btnOff.GetObjBG().SetActive(false);
            btnOff.GetObjLabel().transform.localPosition = new Vector3(10f, btnOff.GetObjLabel().transform.localPosition.y, btnOff.GetObjLabel().transform.localPosition.z);
            btnOff.SetLabelColor(new Color(0.6f, 0.6f, 0.6f));
            if (!isInit && delOn != null)
            {
                // The delegates receive null instead of the clicked GameObject.
                delOn(null);
            }
        }
        else
        {
            btnOn.GetObjBG().SetActive(false);
            btnOn.GetObjLabel().transform.localPosition = new Vector3(-10f, btnOn.GetObjLabel().transform.localPosition.y, btnOn.GetObjLabel().transform.localPosition.z);
            btnOn.SetLabelColor(new Color(0.6f, 0.6f, 0.6f));
            btnOff.GetObjBG().SetActive(true);
            btnOff.GetObjLabel().transform.localPosition = new Vector3(0f, btnOff.GetObjLabel().transform.localPosition.y, btnOff.GetObjLabel().transform.localPosition.z);
            btnOff.SetLabelColor(new Color(0.7019608f, 0.21568628f, 0f));
            if (!isInit && delOff != null)
            {
                delOff(null);
            }
        }
    }
}
