using UnityEngine;

/// <summary>
/// 赛道上的点(路点、金币点、道具点、交通点)的基类: 场景里放置的标记, 由各自的管理器读取。
/// </summary>
public class ItemBase : MonoBehaviour
{
}
