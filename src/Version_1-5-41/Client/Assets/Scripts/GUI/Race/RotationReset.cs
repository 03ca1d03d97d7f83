/*
 * Spins the referenced transform at -90 degrees per second about its local z axis, starting from
 * zero rotation each time the component is enabled.
 */
using UnityEngine;

/// <summary>
/// 角度重置脚本。4星图标使用。每秒绕z轴转-90角度
/// </summary>
public class RotationReset : MonoBehaviour
{
    public Transform myTransform;   //自身的transform

    //脚本启动
    void OnEnable()
    {
        myTransform.localEulerAngles = Vector3.zero;
    }


    void Update()
    {
        myTransform.Rotate(0f, 0f, -90f * Time.deltaTime);
    }
}
