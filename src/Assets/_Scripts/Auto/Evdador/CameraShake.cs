/*
 * Registers the library camera shake under the Utilities/Camera Shake menu, adding no behavior.
 */
using UnityEngine;

[AddComponentMenu("Utilities/Camera Shake")]
public class _CameraShake : ThinksquirrelSoftware.Utilities.CameraShake {

}
