/*
 * Create instantiates the prefab at Constant.RES_VIEW_GUIDEND, passes the key and callback to
 * PrepareRoleMsg, and returns the new object.
 */
using UnityEngine;

// 主教关结束时的角色对话界面：同开始时的对话界面，逐句显示“GUIDE_END”的对话，点完最后一句后回调
public class ViewGuidEnd : SimpleStartGuide {

    public static GameObject Create(UIEventListener.VoidDelegate callback)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load(Constant.RES_VIEW_GUIDEND));
        obj.GetComponent<ViewGuidEnd>().PrepareRoleMsg("GUIDE_END", callback);
        return obj;
    }
}
