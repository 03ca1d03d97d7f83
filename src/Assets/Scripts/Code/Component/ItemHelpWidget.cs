/*
 * Help panel that fills itemGrid with one ItemQAWidget for each index from 0 to
 * HelpInfoData._ID_MAX - 1. Create calls Init to adapt the view, and the question items appear
 * only when Start runs after creation.
 */
using UnityEngine;

public class ItemHelpWidget : AbstractWidget
{
	public GameObject itemGrid;

    void Awake()
    {
    }

    public override void Start()
    {
		UMengConstant.CheckFirstHelpView();

		// Each item receives its index, so the item count follows _ID_MAX.
		for (int i = 0; i < HelpInfoData._ID_MAX; i++)
		{
			ItemQAWidget.Create(itemGrid, i);
		}
    }

    public void Init()
    {
        AdaptView();
    }

    public static ItemHelpWidget Create(GameObject parent)
    {
        GameObject widget = (GameObject) Instantiate(Resources.Load("Prefab/Component/ItemHelp"));
        widget.transform.parent = parent.transform;
        widget.transform.localPosition = new Vector3(0, 0, 0);
        widget.transform.localScale = parent.transform.localScale;
        widget.transform.localEulerAngles = parent.transform.localEulerAngles;
        ItemHelpWidget itemHelpWidget = widget.GetComponent<ItemHelpWidget>();
        itemHelpWidget.Init();
        return itemHelpWidget;
    }
}
