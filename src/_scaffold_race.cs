// Temporary declarations until the real classes are written; delete each line as its class lands.
using UnityEngine;
public class RaceUI_ButtonX : MonoBehaviour {}
public class WMCar_2 : MonoBehaviour { public virtual void Update(){} public virtual void Reset(Quaternion q, Vector3 v){} public virtual void StopNitro(){} protected virtual void ShowSuperNitro(bool b){} protected virtual void OnDriftStateChanged(){} public virtual void FireNitro(){} public virtual void HandleLightFront(GameObject g){} public virtual void HandleLightBack(GameObject g){} }
public class RaceUI_ModeInfo : MonoBehaviour {}
public class RaceUI_ItemProgress : MonoBehaviour {}
public class RaceUI_Button : MonoBehaviour {}
public class ItemBase : MonoBehaviour {}
public class RaceUI_LabelWriter : MonoBehaviour {}
public class ReadyGo : MonoBehaviour {}
public class RaceUI_Mode : MonoBehaviour {}
public class MiniMap : MonoBehaviour {}
public class CarCamera : MonoBehaviour {}
