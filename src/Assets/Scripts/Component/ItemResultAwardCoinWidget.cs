/*
 * Shows one reward line made of an item name and a count, both passed in as ready-made text.
 * Create sets the parent, scale and rotation but no local position.
 */
using UnityEngine;

public class ItemResultAwardCoinWidget : AbstractWidget
{
    public UILabel labelItem;
    public UILabel labelCount;

    public override void Start()
    {
        base.Start();
    }

    /// <summary>
    /// Both values arrive already formatted as strings.
    /// </summary>
    private void Init(string itemName, string count)
    {
        this.labelItem.text = itemName;
        this.labelCount.text = count;
    }

    public static ItemResultAwardCoinWidget Create(GameObject parent, string itemName, string count)
    {
        GameObject tree = Instantiate(Resources.Load("Prefab/Component/ItemResultAwardCoin")) as GameObject;
        tree.transform.parent = parent.transform;
        tree.transform.localScale = parent.transform.localScale;
        tree.transform.localEulerAngles = parent.transform.localEulerAngles;
        tree.GetComponent<ItemResultAwardCoinWidget>().Init(itemName, count);
        return tree.GetComponent<ItemResultAwardCoinWidget>();
    }
}
