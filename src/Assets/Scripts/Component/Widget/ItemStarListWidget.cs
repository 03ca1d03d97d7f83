/*
 * Shows a star rating by destroying each star in starList from the given count onward; destroyed
 * stars are not recreated here.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemStarListWidget : AbstractWidget
{
    public List<GameObject> starList;

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    public void SetStarCount(int count)
    {
        for (var i = count; i < starList.Count; i++)
        {
            Destroy(starList[i]);
        }
    }
}
