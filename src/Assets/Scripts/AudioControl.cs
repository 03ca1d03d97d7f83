/*
 * Awake finds the tagged background-music object or instantiates it from the prefab, then plays or
 * stops it per GameSettings.MusicSwitch. It finds or creates the effect-sound object the same way,
 * creating neither while a tagged one exists.
 */
using UnityEngine;
using fastJSON;

public class AudioControl : MonoBehaviour {

	GameObject soundBackground;
	GameObject soundEffect;
	public GameObject soundBackgroundPrefab;
	public GameObject soundEffectPrefab;

	// Use this for initialization
	void Awake () {
		
		soundBackground = GameObject.FindGameObjectWithTag("SoundBackground");
		if (null == soundBackground && null != soundBackgroundPrefab) {
			soundBackground = (GameObject)Instantiate(soundBackgroundPrefab);
			
			int iMusicSwitch = GameSettings.MusicSwitch;
			// Only a newly created music object is switched, and a MusicSwitch value other than 1
			// or 0 leaves it as the prefab set it.
			switch(iMusicSwitch){
			case 1:
				soundBackground.audio.Play();
				break;
			case 0:
				soundBackground.GetComponent<TweenVolume>().enabled = false;
				soundBackground.audio.Stop();
				break;
			}			
		}
		
		soundEffect = GameObject.FindGameObjectWithTag("SoundEffect");
		if (null == soundEffect && null != soundEffectPrefab) {
			soundEffect = (GameObject)Instantiate(soundEffectPrefab);
		}
	}
}
