/*
 * Spawns a toast prefab under a panel and sets its text. The background grows 20 units for each
 * line after the first. Toast returns the length of the AniItemToast clip, so callers can time
 * follow-up actions.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class ToastWidget : AbstractWidget
{
    public UISprite background;
    public UILabel label;
    UIEventListener.VoidDelegate callback;

    public override void Start()
    {
        base.Start();
    }

    private void Init(string msg)
    {
        label.text = msg;
        // Splits on newline; "a\nb\nc" gives three parts and makes the background 40 units taller.
        string[] array = Regex.Split(msg, "\n", RegexOptions.IgnoreCase);
        if (array.Length - 1 > 0)
        {
            background.height += 20 * (array.Length - 1);
        }
    }

    public static float Toast(string msg)
    {
        return Toast(null, msg);
    }
    public static float Toast(GameObject parentPanel, string msg)
    {
        GameObject defaultPrefab = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemToast"));
        if (null == parentPanel)
        {
            // With no panel given, the object tagged PanelRoot is used.
            parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        defaultPrefab.transform.parent = parentPanel.transform;
        defaultPrefab.transform.localPosition = parentPanel.transform.localPosition;
        defaultPrefab.transform.localScale = parentPanel.transform.localScale;
        defaultPrefab.transform.localEulerAngles = parentPanel.transform.localEulerAngles;

        ToastWidget widget = defaultPrefab.GetComponent<ToastWidget>();
        widget.Init(msg);

        // Returns the length in seconds of the AniItemToast clip on the prefab's Animation
        // component.
        return defaultPrefab.GetComponent<ToastWidget>().GetComponent<Animation>()["AniItemToast"].length;
    }
}
