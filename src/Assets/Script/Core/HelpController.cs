/*
 * Creates the help screen from a Resources prefab. Awake wires HelpView's back delegate to Back,
 * which removes the screen, before HelpView's Start hands that delegate to the title bar.
 */
using UnityEngine;

public class HelpController : AbstractController{
    private HelpView helpView;

    void Awake () {
        helpView = GetComponent<HelpView> ();
        helpView.delBack = Back;
    }

    void Start () {
    }

    public override void Back(GameObject button){
        Remove();
    }

    public static AbstractController Create() {
        GameObject prefab = (GameObject)Instantiate (Resources.Load ("Prefab/View/ViewHelp"));
        return prefab.GetComponent<HelpController> ();
    }

}
