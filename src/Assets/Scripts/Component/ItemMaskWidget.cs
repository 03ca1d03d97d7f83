/*
 * Places a pulsing mask texture over a parent. A non-static mask gains alpha at 2 per second until
 * it reaches 1, then fades back and removes itself when alpha drops to 0. A static mask keeps the
 * alpha set in Init.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemMaskWidget : AbstractWidget
{
    private UITexture texture;
    private bool isStatic;
    /// <summary>
    /// Alpha change per second; Update flips its sign when alpha reaches full.
    /// </summary>
    private int step = 2;

    private void Awake()
    {
        texture = GetComponent<UITexture>();
    }

    public override void Start()
    {
        
    }

    private void Update()
    {
        if (!isStatic)
        {
            texture.alpha += Time.deltaTime * step;
            if (texture.alpha >= 1)
            {
                step = -step;
            }
            else if (texture.alpha <= 0)
            {
                // Starting from alpha 0, this happens after about 0.5 s rising and 0.5 s falling.
                this.Remove();
            }
        }
    }

    public ItemMaskWidget Init(float initAlpha, int? depth, bool isStatic)
    {
        this.isStatic = isStatic;
        texture.alpha = initAlpha;
        // A null depth keeps the prefab's depth.
        if(depth != null)
        {
            texture.depth = (int)depth;
        }
        return this;
    }

    public static ItemMaskWidget Create(GameObject parent, float initAlpha, int? depth, bool isStatic)
    {
        GameObject tree = Instantiate(Resources.Load("Prefab/Component/ItemMask")) as GameObject;
        tree.transform.parent = parent.transform;
        tree.transform.localPosition = new Vector3(0, 0, 0);
        tree.transform.localScale = parent.transform.localScale;
        tree.transform.localEulerAngles = parent.transform.localEulerAngles;
        return tree.GetComponent<ItemMaskWidget>().Init(initAlpha, depth, isStatic);
    }

    public float LifeTime
    {
        get
        {
            // With step at 2 this gives 1f / 2 * 2 = 1 second; the sign of the result follows
            // step.
            return 1f / step * 2;
        }
    }
}
