/*
 * Plays sound effects and background music on objects found by tag, following the on/off switches
 * in GameSettings. Each call looks the object up again, and the call returns quietly if the object
 * or its AudioSource is absent.
 */
using UnityEngine;

/**
 * 声音：背景音乐（SoundBackground）和音效（SoundEffect），按设置里的开关播放
 */
public static class AudioUtil
{
	/** 播放一次音效 */
	public static void PlaySoundEffect(AudioClip clip)
	{
		// A null clip or a sound switch not equal to OPEN both mean nothing is played.
		if (null == clip || GameSettings.SoundSwitch != (int)AbstractView.DecisionId.OPEN)
		{
			return;
		}
		GameObject goSoundEffect = GameObject.FindGameObjectWithTag(Constant.TAG_SOUND_EFFECT);
		if (null != goSoundEffect && null != goSoundEffect.audio)
		{
			// PlayOneShot lets overlapping effects play together on the one source.
			goSoundEffect.audio.PlayOneShot(clip);
		}
	}

	/** 按音乐开关播放或停止背景音乐 */
	public static void PlayBackgroundMusic()
	{
		GameObject goBackgroundSound = GameObject.FindGameObjectWithTag(Constant.TAG_SOUND_BACKGROUND);
		if (null == goBackgroundSound || null == goBackgroundSound.audio)
		{
			return;
		}
		if (GameSettings.MusicSwitch == (int)AbstractView.DecisionId.OPEN)
		{
			// Skips Play when music is already running, so repeated calls don't restart the track.
			if (!goBackgroundSound.audio.isPlaying)
			{
				goBackgroundSound.audio.Play();
			}
		}
		else if (goBackgroundSound.audio.isPlaying)
		{
			goBackgroundSound.audio.Stop();
		}
	}

	/// <summary>
	/// Stops the music whatever the music switch says.
	/// </summary>
	public static void StopBackgroundMusic()
	{
		GameObject goBackgroundSound = GameObject.FindGameObjectWithTag(Constant.TAG_SOUND_BACKGROUND);
		if (null != goBackgroundSound && null != goBackgroundSound.audio && goBackgroundSound.audio.isPlaying)
		{
			goBackgroundSound.audio.Stop();
		}
	}
}
