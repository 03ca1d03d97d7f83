/*
 * Plays race audio for one car. The engine loop's volume and pitch follow throttle and speed, and
 * the skid loop's volume is set from outside. One-shot effects share a single source, looping
 * effects get a lazily created source per sound type, and background music has its own source.
 * Setup must run before the other calls, because it creates the sources and arrays they
 * dereference. Clips come from raceSounds indexed by SoundType, so that array's order must match
 * the enum. Pause, resume and stop fan out to the sources created so far.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundController : MonoBehaviour
{

    /// <summary>
    /// Values index raceSounds, playCounts and audioSources; AUDIO_COUNT is the array length, not a
    /// sound.
    /// </summary>
    public enum SoundType
    {
        AUDIO_ADDTIME,
        AUDIO_BRAKELOOP,
        AUDIO_CARCTR,
        AUDIO_CARSPD,
        AUDIO_COUNTDOWN,
        AUDIO_CRASH,
        AUDIO_CRASHIMPACT,
        AUDIO_CRASHROADBLOCK,
        AUDIO_DANGROUSLOOP,
        AUDIO_EATBOX,
        AUDIO_EATCOIN,
        AUDIO_EATN2O,
        AUDIO_MODEIMPACTKILL,
        AUDIO_MODESURVIVOR,
        AUDIO_MODETIME,
        AUDIO_BIGCAR,
        AUDIO_SMALLCAR,
        AUDIO_CARMULTI,
        AUDIO_CARSOLO,
        AUDIO_READYGO,
        AUDIO_USEDASH,
        AUDIO_USEMAGNET,
        AUDIO_USEN2O,
        AUDIO_CARIMP,
        AUDIO_USEGHOST,
        AUDIO_SHIELDBREAK,
        AUDIO_SCOREDOUBLE,
        AUDIO_SCOREDOUBLEBREAK,
        AUDIO_IP_TOOL,
        AUDIO_IP_DRIFT_OK,
        AUDIO_IP_DRIFT_OK2,
        AUDIO_IP_SUPASS,

        AUDIO_COUNT,
    }

    public AudioClip[] raceSounds;

    private AudioSource[] audioSources;

    /// <summary>
    /// Per sound type, how many limited one-shots are currently sounding.
    /// </summary>
    private int[] playCounts;

    private AudioClip backgroundSound;

    private AudioSource engineAudio;

    private AudioSource skidAudio;

    private AudioSource backgroundAudio;

    private AudioSource toolAudio;

    private WMCar car;

    public float engineVolume = 1f;

    public float crashVolume = 1f;

    public float backgroundVolume = 0.6f;

    /// <summary>
    /// Passes the volume to the PlayOneShot coroutine. StartCoroutine runs that coroutine up to its
    /// first yield at once, so the value is read before another call can overwrite it.
    /// </summary>
    private float tmpVol;

    private float lastCoinTime;

    private AudioSource audio10Sec;

    private AudioSource audioMode;

    /// <summary>
    /// Static, so the PlayToolSoundSync gate is shared by every SoundController instance.
    /// </summary>
    private static float timeNextPlay;

    public void Setup(RaceResource res, WMCar car)
    {
        this.car = car;
        backgroundSound = res.BackgroundMusic;
        engineVolume = 1;
        engineAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        engineAudio.loop = true;
        engineAudio.clip = GetEngineAudio();
        engineAudio.volume = engineVolume;
        // The engine source is left stopped here; of these methods, only OnResumeGame plays it.
        engineAudio.Stop();
        skidAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        skidAudio.loop = true;
        skidAudio.clip = GetSound(SoundType.AUDIO_BRAKELOOP);
        // The skid loop runs from the start at volume 0, so PlaySkid only has to change the volume
        // to make it audible.
        skidAudio.volume = 0;
        if (GameSettings.SoundSwitch == 1)
        {
            skidAudio.Play();
        }
        toolAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        toolAudio.loop = false;
        toolAudio.playOnAwake = false;
        playCounts = new int[(int)SoundType.AUDIO_COUNT];
        audioSources = new AudioSource[(int)SoundType.AUDIO_COUNT];
    }

    private void Update()
    {
        if (car == null || car.RaceFinished)
        {
            return;
        }
        engineAudio.volume = 0.5f * car.throttleInput;
        // Pitch rises with the speed fraction: at 100 km/h with a top speed of 200, the pitch is
        // 1.3.
        engineAudio.pitch = 0.8f + car.carSpeedKM / car.topSpeed;
    }

    /// <summary>
    /// One source per sound type, created on first use and then reused, so calling this again
    /// restarts that clip. Returns null when suppressed, so stored results may be null.
    /// </summary>
    private AudioSource PlaySoundLoop(SoundType t, float volume)
    {
        if (car == null || car.RaceFinished || GameSettings.SoundSwitch == 0)
        {
            return null;
        }
        if (audioSources[(int)t] == null)
        {
            audioSources[(int)t] = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
            audioSources[(int)t].playOnAwake = false;
            audioSources[(int)t].loop = true;
        }
        AudioSource audio = audioSources[(int)t];
        audio.clip = GetSound(t);
        audio.volume = volume;
        audio.Play();
        return audio;
    }

    private AudioSource PlaySoundOneShot(SoundType t, float volume, int limit)
    {
        if (car == null || car.RaceFinished || GameSettings.SoundSwitch == 0)
        {
            return null;
        }
        // With a limit, overlapping plays of a type are counted and dropped at the cap: crashes
        // are limited to 3, so a fourth overlapping crash is silent. A limit of 0 plays with no
        // count. Either way the method returns the shared tool source.
        if (limit > 0)
        {
            if (playCounts[(int)t] < limit)
            {
                tmpVol = volume;
                StartCoroutine(PlayOneShot(t));
            }
        }
        else
        {
            toolAudio.PlayOneShot(GetSound(t), volume);
        }
        return toolAudio;
    }

    private IEnumerator PlayOneShot(SoundType t)
    {
        AudioClip clip = GetSound(t);
        toolAudio.PlayOneShot(clip, tmpVol);
        playCounts[(int)t]++;
        // WaitForSeconds uses scaled time, so slow motion or a paused timeScale delays the count's
        // decrement.
        yield return new WaitForSeconds(clip.length);
        playCounts[(int)t]--;
    }

    private AudioClip GetSound(SoundType t)
    {
        return raceSounds[(int)t];
    }

    private AudioClip GetEngineAudio()
    {
        // The engine clip depends on the car's property type; any type other than "SPD" or "IMP"
        // gets the CTR clip.
        if (car.carInfo.PropertyType.Equals("SPD"))
        {
            return GetSound(SoundType.AUDIO_CARSPD);
        }
        else if (car.carInfo.PropertyType.Equals("IMP"))
        {
            return GetSound(SoundType.AUDIO_CARIMP);
        }
        return GetSound(SoundType.AUDIO_CARCTR);
    }

    public void PlaySkid(bool play, float volumeFactor)
    {
        if (car == null || car.RaceFinished)
        {
            return;
        }
        if (skidAudio)
        {
            // Adds a floor of 0.3 and clamps: a factor of 0.5 gives 0.8, and 0.7 or more gives 1.
            skidAudio.volume = play ? Mathf.Clamp01(volumeFactor + 0.3f) : 0f;
        }
    }

    public void PlayCrash(int layer, float volumeFactor)
    {
        switch (layer)
        {
            // Barricade hits always play at full volume with no count. Other hits scale by
            // crashVolume and are capped at three overlapping.
            case RaceConst.LAYER_Barricade:
                PlaySoundOneShot(SoundType.AUDIO_CRASHROADBLOCK, 1, 0);
                break;
            default:
                PlaySoundOneShot(SoundType.AUDIO_CRASH, Mathf.Clamp01(volumeFactor * crashVolume), 3);
                break;
        }
    }

    public void PlayEatCoin()
    {
        float currTime = Time.realtimeSinceStartup;
        // Coin pickups within 50 ms of real time collapse into one sound; real time keeps this
        // independent of timeScale.
        if (currTime - lastCoinTime > 0.05f)
        {
            lastCoinTime = currTime;
            PlaySoundOneShot(SoundType.AUDIO_EATCOIN, 1, 0);
        }
    }

    public void Play10SCountDown()
    {
        // The looping source is kept so Stop10SCountDown and OnResumeGame can reach it.
        audio10Sec = PlaySoundLoop(SoundType.AUDIO_COUNTDOWN, 1);
    }

    public void Stop10SCountDown()
    {
        if (audio10Sec != null)
        {
            audio10Sec.Stop();
        }
        audio10Sec = null;
    }

    public void PlayModeSound()
    {
        // Modes other than time and survivor play nothing and leave audioMode unchanged.
        switch (RaceManager.levelConfig.mode)
        {
            case ModeInfoData.MODE_TIME:
                audioMode = PlaySoundLoop(SoundType.AUDIO_MODETIME, 0.3f);
                break;
            case ModeInfoData.MODE_SURVIVOR:
                audioMode = PlaySoundLoop(SoundType.AUDIO_MODESURVIVOR, 0.3f);
                break;
        }
    }

    public void PlayToolSound(SoundType type)
    {
        PlaySoundOneShot(type, 1, 0);
    }

    public void StopToolSound()
    {
        toolAudio.Stop();
    }

    public void PlayToolSoundSync(SoundType type)
    {
        float currTime = Time.realtimeSinceStartup;
        // Skips the request until the previously started clip's length has elapsed in real time.
        if (currTime >= timeNextPlay)
        {
            float clipLength = GetSound(type).length;
            timeNextPlay = currTime + clipLength;
            PlaySoundOneShot(type, 1, 0);
        }
    }

    public void PlayBackgroundMusic()
    {
        if (GameSettings.MusicSwitch != 1)
        {
            return;
        }
        if (backgroundSound != null)
        {
            if (backgroundAudio == null)
            {
                backgroundAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
                backgroundAudio.loop = true;
                backgroundAudio.clip = backgroundSound;
                backgroundAudio.volume = backgroundVolume;
            }
            // A second call while playing restarts the track from the beginning instead of
            // layering another source.
            if (backgroundAudio.isPlaying)
            {
                backgroundAudio.time = 0;
            }
            else
            {
                backgroundAudio.Play();
            }
        }
    }

    public void PauseBackgroundMusic()
    {
        if (backgroundAudio != null)
        {
            backgroundAudio.Pause();
        }
    }

    public void ResumeBackgroundMusic()
    {
        if (GameSettings.MusicSwitch != 1)
        {
            return;
        }
        if (backgroundAudio != null)
        {
            backgroundAudio.Play();
        }
        else
        {
            // With no background source yet, resuming falls back to creating and starting one.
            PlayBackgroundMusic();
        }
    }

    public void StopBackgroundMusic()
    {
        if (backgroundAudio != null)
        {
            backgroundAudio.Stop();
        }
    }

    public void OnPauseGame()
    {
        engineAudio.Pause();
        skidAudio.Pause();
        toolAudio.Pause();
        // The countdown and mode loops are among these lazily created sources, so they pause here
        // too.
        for (int i = 0; i < (int)SoundType.AUDIO_COUNT; i++)
        {
            if (audioSources[i] != null)
            {
                audioSources[i].Pause();
            }
        }
    }

    public void OnResumeGame()
    {
        // Resume restarts the engine, skid, tool, countdown and mode sources only. Other looping
        // sources paused above stay paused. With sound switched off, everything is stopped
        // instead.
        if (GameSettings.SoundSwitch == 1)
        {
            engineAudio.Play();
            skidAudio.Play();
            toolAudio.Play();
            if (audio10Sec != null)
            {
                audio10Sec.Play();
            }
            if (audioMode != null)
            {
                audioMode.Play();
            }
        }
        else
        {
            StopAll();
        }
    }

    public void StopAll()
    {
        engineAudio.Stop();
        skidAudio.Stop();
        toolAudio.Stop();
        for (int i = 0; i < (int)SoundType.AUDIO_COUNT; i++)
        {
            if (audioSources[i] != null)
            {
                audioSources[i].Stop();
            }
        }
    }
}
