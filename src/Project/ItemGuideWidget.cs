/*
 * Places a highlight overlay beside a target UI object: an arrow, a text tip, a halo effect and a
 * click collider. Create instantiates the prefab as a sibling of the target, copies its parent's
 * scale and rotation, sets depth and collider size, and then calls Init. Init either sets up the
 * arrow and tip for one of four directions or, with no tip id, removes them so only the overlay is
 * left. AdjustPosition can shift the arrow and tip after Init has placed them.
 */
using UnityEngine;

// 指引物件窗口
public class ItemGuideWidget : AbstractWidget
{
    /// <summary>
    /// Local positions and rotations of the arrow and tip for each direction. Init copies one set
    /// according to the direction value, and AdjustPosition adds to it afterwards.
    /// </summary>
    public static Vector3 POS_ARROW_TOP = new Vector3(0, 70, 0);

    public static Vector3 EULER_ARROW_TOP = new Vector3(0, 0, 270);

    public static Vector3 POS_TIP_TOP = new Vector3(0, 97, 0);

    public static Vector3 POS_ARROW_BOTTOM = new Vector3(0, -70, 0);

    public static Vector3 EULER_ARROW_BOTTOM = new Vector3(0, 0, 90);

    public static Vector3 POS_TIP_BOTTOM = new Vector3(0, -109, 0);

    public static Vector3 POS_ARROW_LEFT = new Vector3(-100, 0, 0);

    public static Vector3 EULER_ARROW_LEFT = new Vector3(0, 0, 0);

    public static Vector3 POS_TIP_LEFT = new Vector3(-140, -1, 0);

    public static Vector3 POS_ARROW_RIGHT = new Vector3(140, 0, 0);

    public static Vector3 EULER_ARROW_RIGHT = new Vector3(0, 0, 180);

    public static Vector3 POS_TIP_RIGHT = new Vector3(170, -1, 0);

    private GameObject obj2Guide;

    public GameObject imgArrow;

    public UILabel labelTip;

    public GameObject Obj2Guide
    {
        get { return obj2Guide; }
    }

    /// <summary>
    /// The flag is changed before base.Start runs, so it is already set when the base start logic
    /// executes.
    /// </summary>
    public override void Start()
    {
        // 判断父窗口是否缩放过，如果缩放过就不适配
        AbstractWidget parentWidget = this.gameObject.transform.parent.GetComponent<AbstractWidget>();
        if ((null != parentWidget) && (parentWidget.needScale))
        {
            needScale = false;
        }
        base.Start();
    }

    /// <summary>
    /// Returns this, so Create can return the result directly. With a null tipId, no click delegate
    /// is set and the arrow and label are destroyed.
    /// </summary>
    public ItemGuideWidget Init(GameObject adaptParent, int minDepth, UIWidget particleWidget, int direction, int? tipId, UIEventListener.VoidDelegate delGuide)
    {
        obj2Guide = adaptParent;

        if (tipId != null)
        {
            // 按钮的声音带上
            if(adaptParent.GetComponent<UIPlaySound>())
                gameObject.GetComponent<UIPlaySound>().audioClip = adaptParent.GetComponent<UIPlaySound>().audioClip;

            // 光效
            ParticleConstant.ShowEffectHaloNew(gameObject, adaptParent.transform, null, particleWidget);
            // 设定Depth，指引需要到最上层
            imgArrow.GetComponent<UIWidget>().depth += minDepth;
            // Both depths are offsets added to the prefab's own values. Example: a label depth of
            // 2 with minDepth 30 becomes 32, which keeps the arrow and tip above the guide layer.
            labelTip.depth += minDepth;

            // 提示文字
            labelTip.text = i18n.GetString((int)tipId);

            // 指定箭头和文字的指向
            switch (direction)
            {
                case 2: // 上
                    labelTip.pivot = UIWidget.Pivot.Bottom;
                    imgArrow.transform.localPosition = POS_ARROW_TOP;
                    imgArrow.transform.localEulerAngles = EULER_ARROW_TOP;
                    labelTip.transform.localPosition = POS_TIP_TOP;

                    break;

                case 4: // 下
                    labelTip.pivot = UIWidget.Pivot.Top;
                    imgArrow.transform.localPosition = POS_ARROW_BOTTOM;
                    imgArrow.transform.localEulerAngles = EULER_ARROW_BOTTOM;
                    labelTip.transform.localPosition = POS_TIP_BOTTOM;

                    break;

                case 1: // 左
                    labelTip.pivot = UIWidget.Pivot.Right;
                    imgArrow.transform.localPosition = POS_ARROW_LEFT;
                    imgArrow.transform.localEulerAngles = EULER_ARROW_LEFT;
                    labelTip.transform.localPosition = POS_TIP_LEFT;

                    break;

                case 3: // 右
                    labelTip.pivot = UIWidget.Pivot.Left;
                    imgArrow.transform.localPosition = POS_ARROW_RIGHT;
                    imgArrow.transform.localEulerAngles = EULER_ARROW_RIGHT;
                    labelTip.transform.localPosition = POS_TIP_RIGHT;

                    break;

                // Any other value, including 0, only centres the label pivot; the arrow and tip
                // keep the positions and rotation they have in the prefab.
                default: // 无
                    labelTip.pivot = UIWidget.Pivot.Center;

                    break;
            }

            SetDelegate(delGuide);
        }
        else
        {
            // 删除箭头和文字
            GameObject.Destroy(imgArrow.gameObject);
            GameObject.Destroy(labelTip.gameObject);
        }

        return this;
    }

    /// <summary>
    /// offset[0] moves the arrow and offset[1] moves the tip, so the array needs at least two
    /// entries. Call it after Init, because Init sets the base positions and would overwrite
    /// earlier changes.
    /// </summary>
    public void AdjustPosition(Vector3[] offset)
    {
        imgArrow.transform.localPosition += offset[0];
        labelTip.transform.localPosition += offset[1];
    }

    public static ItemGuideWidget Create(GameObject obj2Guide, Vector3 pos, int depth, Vector3 boxSize, UIWidget particleWidget, int direction, int? tipId, UIEventListener.VoidDelegate delGuide)
    {
        GameObject obj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemGuide"));
        // 确定比例 
        GameObject parent = obj2Guide.transform.parent.gameObject;

        obj.transform.parent = parent.transform;
        obj.transform.localPosition = pos;
        obj.transform.localScale = parent.transform.localScale;
        obj.transform.localEulerAngles = parent.transform.localEulerAngles;
        // The same depth is the overlay's own depth and, through Init, the offset added to the
        // arrow and tip depths.
        obj.GetComponent<UIWidget>().depth = depth;
        obj.GetComponent<BoxCollider>().size = boxSize;

        return obj.GetComponent<ItemGuideWidget>().Init(obj2Guide, depth, particleWidget, direction, tipId, delGuide);
    }
}
