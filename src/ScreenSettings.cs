/*
 * Settings screen that loads the game manager's music and sound volumes into two sliders, copies
 * slider changes back to the manager and its sound manager, and switches its labels between two
 * languages kept under the "language" preference. Init must run before any other handler, because
 * it sets GM, which every volume and save call reads. Close saves through the game manager and
 * hides the screen.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;





public class ScreenSettings : MonoBehaviour
{

    public void Init()
    {
        GM = GameManager.instance;
        gameObject.SetActive(true);
        musSlider.value = GM.musVolume;
        soundSlider.value = GM.soundVolume;
        Translate();
    }


    public void Close()
    {
        GM.SaveData();
        gameObject.SetActive(false);
    } 


    public void Open_Reset_Data()
    {
        screenReset.SetActive(true);
        screenReset.GetComponent<ScreenReset>().Init();
    }

    public void Plus_Mus()
    {
        // The slider clamps its value to its own min and max, so at either end this step is
        // smaller or has no effect, and the handler then copies the clamped value.
        musSlider.value += 0.1f;
        ValueMUSChange();
    }


    public void Plus_Sound()
    {
        soundSlider.value += 0.1f;
        ValueSOUNDChange();
    }

    public void Min_Mus()
    {
        musSlider.value -= 0.1f;
        ValueMUSChange();
    }


    public void Min_Sound()
    {
        soundSlider.value -= 0.1f;
        ValueSOUNDChange();
    }

    public void Ru()
    {
        // Translate shows the Russian labels for 0 and the English labels for any value above 0.
        PlayerPrefs.SetInt("language", 0);
        Translate();
    }


    public void En()
    {
        PlayerPrefs.SetInt("language", 1);
        Translate();
    }


    public void ValueMUSChange()
    {
        // Writing to GM first means SaveData in Close stores the new level, and the sound manager
        // scales it by its own cap.
        GM.musVolume = musSlider.value;
        GM.SM.InitMusicVolume(GM.musVolume);
    }


    public void ValueSOUNDChange()
    {
        GM.soundVolume = soundSlider.value;
        GM.SM.InitSoundVolume(GM.soundVolume);
    }


    private GameManager GM;
    public TextMeshProUGUI NameTxt,musTxt,soundTxt,restoreTxt, ResetTxt;
    
    [SerializeField]
    private Slider musSlider, soundSlider;
    
    public GameObject screenReset;





    public void Translate()
    {
        // A missing key reads as 0, so the Russian labels are the default until En is pressed.
        if (PlayerPrefs.GetInt("language") > 0)
        {
            NameTxt.text = "SETTINGS";
            musTxt.text = "MUSIC";
            soundTxt.text = "SOUND";
            restoreTxt.text = "RESTORE PURCHASES";
            ResetTxt.text = "RESET";
        }
        else
        {
            NameTxt.text = "НАСТРОЙКИ";
            musTxt.text = "МУЗЫКА";
            soundTxt.text = "ЗВУК";
            restoreTxt.text = "ВОССТАНОВИТЬ ПОКУПКИ";
            ResetTxt.text = "СБРОС";
        }
    }
}
