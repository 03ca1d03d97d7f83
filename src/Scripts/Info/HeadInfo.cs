/*
 * Mutable pair of a head id and a name, each exposed through a get/set property.
 */
using UnityEngine;

public class HeadInfo
{
	private int id;
	private string name;

    public HeadInfo(int id, string name)
    {
        this.id = id;
        this.name = name;
    }

    public int Id
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }

    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }

}
