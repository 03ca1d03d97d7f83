// Stand-in for Thinksquirrel's CameraShake: the static Shake() moves the main camera off its place for a
// moment and puts it back. Called members only.
using UnityEngine;

namespace ThinksquirrelSoftware.Utilities
{
	public class CameraShake : MonoBehaviour
	{
		public float shakeDistance = 0.2f;
		public float shakeTime = 0.3f;
		static CameraShake instance;
		Camera shaken;
		Vector3 rest;
		float until;

		void Awake() { instance = this; }

		public static bool isShaking { get { return instance != null && instance.shaken != null; } }

		public static void Shake()
		{
			Camera cam = Camera.main;
			if (cam == null) return;
			if (instance == null) instance = cam.gameObject.AddComponent<CameraShake>();
			instance.Begin(cam);
		}

		void Begin(Camera cam)
		{
			if (shaken == null) { shaken = cam; rest = cam.transform.localPosition; }
			until = Time.time + shakeTime;
			shaken.transform.localPosition = rest + Random.insideUnitSphere * shakeDistance;
		}

		void LateUpdate()
		{
			if (shaken == null) return;
			if (Time.time >= until) { shaken.transform.localPosition = rest; shaken = null; }
			else shaken.transform.localPosition = rest + Random.insideUnitSphere * shakeDistance;
		}
	}
}
