/*
 * Runs a reload countdown for an action button and tracks whether the action can be used.
 * StartReload resets a button that is ready and then starts the MyTimer coroutine, which counts up
 * in 0.1 s steps, shows the time left in txt, and marks the button ready when the count reaches
 * maxTime. Reload stops the countdown by its string name and clears the button back to not ready.
 */
using DG.Tweening;
using IW;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class ActionBtnBase : MonoBehaviour
{
    private GameManager GM;
    public string btnTag;
    public Image iconOn;
    public Image iconOff;
    private float curTime;
    private float maxTime;
    public TextMeshProUGUI txt;
    private bool isAvaliable;
    public bool IsActive;
    public int actionNum;



    private void Start()
    {
        GM = GameManager.instance;
    }

    public void Init(string nameOn, string nameOff, float reloadTime)
    {
        txt.text = "";

        maxTime = reloadTime;

        curTime = 0;

        isAvaliable = false;
    }

    public void Action()
    {
        SoundManager.instance.Click();
    }

    public void Reload()
    {
        // Stopping by name only affects coroutines started with the same string, which is why
        // StartReload starts it as "MyTimer".
        StopCoroutine("MyTimer");
        curTime = 0;
        txt.text = "";
        isAvaliable = false;
        
    }
    
    public void StartReload()
    {
        if(isAvaliable)
            Reload();

         StartCoroutine("MyTimer"); 
    }

    private IEnumerator MyTimer()
    {
        while (true)
        {
            curTime += 0.1f;
            // With maxTime 2, the first tick shows "1.9s" and the text then drops by 0.1 on each
            // tick.
            txt.text = (maxTime - curTime).ToString("0.0")+"s";

            if (curTime >= maxTime)
            {
                txt.text = "";
                isAvaliable = true;
                yield break;
            }
        
            yield return new WaitForSeconds(0.1f);
        }
    }
}
