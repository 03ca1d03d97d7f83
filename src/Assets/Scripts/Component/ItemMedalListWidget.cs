/*
 * Fills a row of medal slots, marking the first count slots as earned and the rest as empty, or
 * removes the whole row when nothing was earned.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemMedalListWidget : AbstractWidget
{
    public List<ItemMedalWidget> medalList;

	private void Awake()
    {
        AdaptView();
    }
	
    public override void Start()
    {
        
    }

    public void SetMedal(int count)
    {
        if (count > 0)
        {
            // count must not exceed medalList.Count. With 2 earned out of 3 slots, slots 0 and 1
            // are marked earned and slot 2 empty.
            for (int i = 0; i < count; i++)
            {
                medalList[i].SetStateGetted();
            }
            for (int i = count; i < medalList.Count; i++)
            {
                medalList[i].SetStateNull();
            }
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
}
