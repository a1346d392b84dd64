/*
 * Plays the ending screen: Start pulses the two headline labels and translates them, and ToMap
 * hides the back button and changes to the map screen. state then moves from 1 to 2 when the dino
 * comes within 75 units of p1, which starts the dino run and the egg move, and from 2 to 3 only
 * when the egg sits exactly on p2.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;

public class ScreenFinal : MonoBehaviour
{
    private GameManager GM;

    public FinalDino dino;
    public Final_Egg egg; 

    private int state = 0;

    public TextMeshProUGUI txtCongr, txtThanx;
    public Transform p1,p2;
    public GameObject btnBack;


    private void Awake()
    {    
        GM = GameManager.instance;
    }    

    void Start()
    {
        txtCongr.transform.localScale = new Vector3(1,1,1);
        txtThanx.transform.localScale = new Vector3(1,1,1);
        // Each label grows to 1.3 over 0.5 s, and then a second tween, delayed by 0.5 s, brings it
        // back to 1.
        DOTween.To(()=>txtCongr.transform.localScale,x=>txtCongr.transform.localScale = x,new Vector3(1.3f,1.3f,1.3f),0.5f);
        DOTween.To(()=>txtCongr.transform.localScale,x=>txtCongr.transform.localScale = x,new Vector3(1f,1f,1f),0.5f).SetDelay(0.5f);

        DOTween.To(()=>txtThanx.transform.localScale,x=>txtThanx.transform.localScale = x,new Vector3(1.3f,1.3f,1.3f),0.5f);
        DOTween.To(()=>txtThanx.transform.localScale,x=>txtThanx.transform.localScale = x,new Vector3(1f,1f,1f),0.5f).SetDelay(0.5f);

        Translate();
    }

    public void ToMap()
    {
        state = 1;
        btnBack.SetActive(false);
        GM.ChangeScreen(EScreen.Map);        
    }

    private void FixedUpdate() 
    {
        if(state == 1)
        {
            if(Vector3.Distance(dino.transform.localPosition,p1.localPosition) <= 75f){
                state = 2;
                End();
            }
        }

        if(state == 2)
        {
            // A distance of at most 0 holds only when the two positions are exactly equal.
            if(Vector3.Distance(egg.transform.localPosition,p2.localPosition) <= 0){
                state = 3;                
            }
        }
    }

    public void End()
    {
        dino.RunStart();
        egg.Move();
    }

    public void Translate()
    {
        if(SO.GoogleTranslator != null && SO.local != 2)
        {
            SO.INSTANCE.SetText(SO.GoogleTranslator.Translate_ToDestLanguage(txtCongr.text),txtCongr);
            SO.INSTANCE.SetText(SO.GoogleTranslator.Translate_ToDestLanguage(txtThanx.text),txtThanx);
        }
    }
}
