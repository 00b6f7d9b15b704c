/*
 * Gives each configured sound its own AudioSource on wake, copying its clip and playback settings,
 * then plays or stops those sources by name; Play and PlayBG return early when a saved preference
 * turns sound or music off.
 */
using System;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public SoundInfo[] sounds;

    void Awake()
    {
        foreach (SoundInfo s in sounds)
        {
            // Sources are created here, so Play or Stop called before Awake finds no source.
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;
            s.source.volume = s.volume;
            s.source.pitch = s.pitch;
            s.source.loop = s.isLoop;
            s.source.playOnAwake = s.isPlayOnAwake;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void Play(string _name)
    {
        // A missing key reads as "true", so sound defaults to on.
        if (!Convert.ToBoolean(PlayerPrefs.GetString("SOUND_VOL", "true")))
        {
            return;
        }
        // Array.Find takes the first exact Name match, so with duplicate names only the first
        // entry plays.
        SoundInfo s = Array.Find(sounds, sound => sound.Name == _name);
        if (s == null)
        {
            Debug.LogWarning("Sound not found...");
            return;
        }

        s.source.Play();
    }

    public void PlayBG(string _name)
    {
        if (!Convert.ToBoolean(PlayerPrefs.GetString("MUSIC_VOL", "true")))
        {
            return;
        }
        SoundInfo s = Array.Find(sounds, sound => sound.Name == _name);
        if (s == null)
        {
            Debug.LogWarning("Music not found...");
            return;
        }

        s.source.Play();
    }

    public void Stop(string _name)
    {
        SoundInfo s = Array.Find(sounds, sound => sound.Name == _name);
        if (s == null)
        {
            Debug.LogWarning("Sound not found...");
            return;
        }

        s.source.Stop();
    }
}
