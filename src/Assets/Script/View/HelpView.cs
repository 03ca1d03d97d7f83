/*
 * Sets the title in Awake. In Start it passes delBack to the title bar and creates one
 * ItemQAWidget under itemGrid for each index from 0 to _ID_MAX minus one.
 */
using UnityEngine;

public class HelpView : AbstractView {
    public TitleBarNormalWidget titleBar;
    public GameObject itemGrid;
    public UIEventListener.VoidDelegate delBack;

    void Awake() {
        titleBar.SetTitle(i18n.GetString(437));
    }

    void Start() {
        titleBar.SetDelBack(delBack);
        for (int i = 0; i < HelpInfoData._ID_MAX; i++) {
            ItemQAWidget.Create(itemGrid, i);
        }
    }

}
