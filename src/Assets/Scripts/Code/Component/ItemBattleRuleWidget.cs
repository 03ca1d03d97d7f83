/*
 * Outer battle-rule panel. Init adapts the view and builds the detail content inside itemGird,
 * then returns itself so Create can hand back the component.
 */
using UnityEngine;

public class ItemBattleRuleWidget : AbstractWidget
{
	public GameObject itemGird;

    void Awake()
    {
    }

    public override void Start()
    {
    }

    public ItemBattleRuleWidget Init(GameObject parent)
    {
        AdaptView();
		// The detail widget is parented to itemGird rather than to this widget's root.
		ItemBattleRuleDetailWidget.Create(itemGird);
		return this;
    }

    public static ItemBattleRuleWidget Create(GameObject parent)
    {
        GameObject widget = (GameObject) Instantiate(Resources.Load("Prefab/Component/ItemBattleRule"));
        widget.transform.parent = parent.transform;
        widget.transform.localPosition = new Vector3(0, 0, 0);
        widget.transform.localScale = parent.transform.localScale;
        widget.transform.localEulerAngles = parent.transform.localEulerAngles;
		return widget.GetComponent<ItemBattleRuleWidget>().Init(parent);
    }
}
