using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class SoundManager : MonoBehaviour
{

    /// <summary>
    /// Five effect sources plus one music source; each AudioSource plays one clip at a time.
    /// </summary>
    public AudioSource musicSource,channel_1, channel_2, channel_3, channel_4, super_channel;
    /// <summary>
    /// Static and null until assigned, so callers reading it before any assignment get null.
    /// </summary>
    public static SoundManager instance = null;
    /// <summary>
    /// Public fields, so values set in the Inspector replace these 0.7 defaults when the scene
    /// loads.
    /// </summary>
    public float max_sound_volue = 0.7f, max_mus_volue = 0.7f;
    private int musName,id;
    public List<AudioClip> audioArr;
    private float[] timeArr;
    public void Awake()
    {
    }

    



    public void InitLevel()
    {

    }

    public void PlaySuperSound(int mname)
    {


    }

    public void PlaySound(int mname)
    {

    }

    public void StopAllSounds()
    {
       
    }


    
    public void PlayMusic(int n)
    {
       
    }

    public void StopMusic()
    {

    }

    public void Init_FadeOut()
    {
    }

    public IEnumerator FadeOut()
    {
        return null;
    }


    public IEnumerator FadeIn()
    {
        return null;
    }

    
    public void InitSoundVolume(float n)
    {
        

    }

    public void InitMusicVolume(float n)
    {
        

    }




    public void Click()
    {


    }

    public void Click2()
    {

    }

    public void ExplodeDestroy()
    {

    }

    public void Hit()
    {

    }
}
