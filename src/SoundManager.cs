/*
 * Plays clips from one indexed list through a looping music source, four shared effect channels
 * and a separate super channel. Each volume is the game manager's setting scaled by a fixed cap.
 * Awake must run before PlaySound, because it sizes the last-play times from the list's length.
 * Clips can be played by index or looked up by name.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class SoundManager : MonoBehaviour
{

    public AudioSource musicSource,channel_1, channel_2, channel_3, channel_4, super_channel;
    public static SoundManager instance = null;
    public float max_sound_volue = 0.7f, max_mus_volue = 0.7f;
    private int musName,id;
    public List<AudioClip> audioArr;
    /// <summary>
    /// Last unscaled time each clip index was played, used to drop rapid repeats. Entries start at
    /// 0.
    /// </summary>
    private float[] timeArr;
    public void Awake()
    {
        instance = this;
        timeArr = new float[audioArr.Count];
    }

    public void InitLevel()
    {
        StopAllSounds();
    }

    public void PlaySuperSound(int mname)
    {
        super_channel.clip = audioArr[mname];
        super_channel.Play();
    }

    /// <summary>
    /// Plays the clip on the first free channel; the same clip again within 0.05 s is skipped.
    /// </summary>
    public void PlaySound(int mname)
    {
        // Unscaled time ignores Time.timeScale. For example, a clip played at 3.00 s is skipped if
        // requested again at 3.04 s and plays at 3.06 s.
        if (Time.unscaledTime - timeArr[mname] < 0.05f) return;
        timeArr[mname] = Time.unscaledTime;
        // If all four channels are busy, channel_4's current clip is cut off and replaced.
        AudioSource channel = Array.Find(Channels(), c => !c.isPlaying) ?? channel_4;
        channel.clip = audioArr[mname];
        channel.Play();
    }

    public void PlaySound(string clipName)
    {
        // FindIndex returns -1 when no clip has this name, so nothing plays and no time is
        // recorded.
        int n = audioArr.FindIndex(c => c.name == clipName);
        if (n >= 0) PlaySound(n);
    }

    public bool IsPlaying(string clipName)
    {
        // Only the four effect channels are checked, not the super channel or the music source.
        return Array.Exists(Channels(), c => c.isPlaying && c.clip.name == clipName);
    }

    public void Stop(string clipName)
    {
        foreach (AudioSource channel in Channels())
        {
            if (channel.isPlaying && channel.clip.name == clipName) channel.Stop();
        }
    }

    public void StopAllSounds()
    {
        foreach (AudioSource channel in Channels()) channel.Stop();
        super_channel.Stop();
    }

    public void PlayMusic(int n)
    {
        musName = n;
        musicSource.clip = audioArr[n];
        musicSource.loop = true;
        musicSource.Play();
    }

    public void StopMusic()
    {
        musicSource.Stop();
    }

    public void Init_FadeOut()
    {
        StartCoroutine(FadeOut());
    }

    public IEnumerator FadeOut()
    {
        while (musicSource.volume > 0f)
        {
            // Volume drops by about 1 per real second, so from 0.7 the fade takes about 0.7 s. The
            // source keeps playing at volume 0.
            musicSource.volume = Mathf.Max(0f, musicSource.volume - Time.unscaledDeltaTime);
            yield return null;
        }
    }

    public IEnumerator FadeIn()
    {
        // The target uses the same scaling as InitMusicVolume. For example, 0.7 × 0.5 = 0.35,
        // which is reached in about 0.35 s from silence.
        float target = max_mus_volue * GameManager.instance.musVolume;
        musicSource.volume = 0f;
        while (musicSource.volume < target)
        {
            musicSource.volume = Mathf.Min(target, musicSource.volume + Time.unscaledDeltaTime);
            yield return null;
        }
    }

    public void InitSoundVolume(float n)
    {
        // For example, a setting of 0.5 gives 0.7 × 0.5 = 0.35 on every channel.
        foreach (AudioSource channel in Channels()) channel.volume = max_sound_volue * n;
        super_channel.volume = max_sound_volue * n;
    }

    public void InitMusicVolume(float n)
    {
        musicSource.volume = max_mus_volue * n;
    }

    public void Click()
    {
        PlaySound("Click");
    }

    public void Click2()
    {
        PlaySound("Click2");
    }

    public void ExplodeDestroy()
    {
        PlaySound("ExplodeDestroy");
    }

    public void Hit()
    {
        PlaySound("Hit");
    }

    private AudioSource[] Channels()
    {
        // A new array is built on each call. Its order decides which free channel PlaySound tries
        // first.
        return new AudioSource[] { channel_1, channel_2, channel_3, channel_4 };
    }
}
