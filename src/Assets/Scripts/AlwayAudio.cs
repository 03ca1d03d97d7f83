using UnityEngine;

public class AlwayAudio : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Keeps this object alive across scene loads instead of being destroyed.
		DontDestroyOnLoad(gameObject);
	}
}
