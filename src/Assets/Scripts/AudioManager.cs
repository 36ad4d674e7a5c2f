/*
 * Keeps one sound player that persists across scene loads. On first Awake it gives each configured
 * Sound its own AudioSource with that sound's clip, volume, pitch and loop. Play and Stop look
 * sounds up by name and ignore unknown names.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Events;
using System;

public class AudioManager : MonoBehaviour
{

    public Sound[] sounds;

    public static AudioManager instance;

    void Awake()
    {
        if (instance == null)
            instance = this;
        else
        {
            // A later copy destroys itself and returns before adding any sources, so only the
            // first instance owns AudioSources.
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);

        foreach (Sound s in sounds)
        {

            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;
            s.source.name = s.name;

            s.source.volume = s.vol;
            s.source.pitch = s.pitch;
            s.source.loop = s.loop;
        }

    }

    internal void Stop(string name)
    {
        Sound s = Array.Find(sounds, sound => sound.name == name);
        if (s == null)
            return;
        s.source.Stop();
    }

    void Start()
    {
        if (PlayerPrefs.GetInt("Sound", 1) == 1)
        {
            Play("BackgroundMusic");
        }
    }

    public void Play(string name)
    {
        Sound s = Array.Find(sounds, sound => sound.name == name);
        if (s == null)
            return;
        s.source.Play();
    }

}
