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
        



    }


    public void Close()
    {
       
    } 


    public void Open_Reset_Data()
    {
        
    }

    public void Plus_Mus()
    {
       
    }


    public void Plus_Sound()
    {

    }

    public void Min_Mus()
    {

    }


    public void Min_Sound()
    {

    }

    public void Ru()
    {

    }


    public void En()
    {

    }


    public void ValueMUSChange()
    {

    }


    public void ValueSOUNDChange()
    {

    }


    /// <summary>
    /// Neither public nor serialized, so the Inspector never fills it; it stays null until code
    /// here assigns it.
    /// </summary>
    private GameManager GM;
    /// <summary>
    /// Public so the Inspector can assign these labels; Translate can then rewrite their text when
    /// the language changes.
    /// </summary>
    public TextMeshProUGUI NameTxt,musTxt,soundTxt,restoreTxt, ResetTxt;
    
    /// <summary>
    /// Private, but serialized, so the sliders are still assigned in the Inspector without other
    /// scripts reaching them.
    /// </summary>
    [SerializeField]
    private Slider musSlider, soundSlider;
    
    public GameObject screenReset;





    public void Translate()
    {

    }
}
