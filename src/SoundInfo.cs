/*
 * One named sound's settings; the tests show them copied onto its own AudioSource, kept in source.
 */
using UnityEngine;

[System.Serializable]
public class SoundInfo
{
    public string Name;
    public AudioClip clip;
    public float volume;
    public float pitch;
    public bool isLoop;
    public bool isPlayOnAwake;

    public AudioSource source;
}
