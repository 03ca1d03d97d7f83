/*
 * Plain data holder for one option tab: its index, width, icon atlas, sprite name and optional
 * icon position, plus label text and label position. The constructor sets every value, and
 * read-write properties expose them with no checks.
 */
using System;
using UnityEngine;

public class ItemOptionTab
{
    private int optionTabIndex;
    private int width;
    private UIAtlas iconAtlas;
    private String iconName;
    /// <summary>
    /// Nullable, so a tab can have no icon position. labelPos always has a value.
    /// </summary>
    private Vector3? iconPos;
    private String label;
    private Vector3 labelPos;
    
    public ItemOptionTab(int optionTabIndex, int width, UIAtlas iconAtlas, String iconName, Vector3? iconPos, String label, Vector3 labelPos)
    {
        this.optionTabIndex = optionTabIndex;
        this.width = width;
        this.iconAtlas = iconAtlas;
        this.iconName = iconName;
        this.iconPos = iconPos;
        this.label = label;
        this.labelPos = labelPos;
    }

    public int OptionTabIndex
    {
        get { return optionTabIndex; }
        set { optionTabIndex = value; }
    }

    public int Width
    {
        get { return width; }
        set { width = value; }
    }

    public UIAtlas IconAtlas
    {
        get { return iconAtlas; }
        set { iconAtlas = value; }
    }

    public String IconName
    {
        get { return iconName; }
        set { iconName = value; }
    }

    public Vector3? IconPos
    {
        get { return iconPos; }
        set { iconPos = value; }
    }

    public String Label
    {
        get { return label; }
        set { label = value; }
    }

    public Vector3 LabelPos
    {
        get { return labelPos; }
        set { labelPos = value; }
    }
}
