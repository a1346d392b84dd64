/*
 * Shows the intro slides. Awake sets the game state, and Start pulses the skip label, translates
 * it and starts Algoritm, a timed coroutine that rearranges three images twice and then calls Skip
 * to change to the map. Skip is public, so it can also change to the map screen before the
 * coroutine finishes.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;

public class ScreenIntro : MonoBehaviour
{
    private GameManager GM;    

    private bool isBlock;

    public Transform img_1,img_2,img_3,img_4;
    public TextMeshProUGUI txt_skip;

    private void Awake()
    {
        GM = GameManager.instance;
        // Sets the same getaward state that the box screen uses.
        GM.gameState = GameState.getaward;
    }

    void Start()
    {
        txt_skip.transform.localScale = new Vector3(1,1,1);
        // The label grows to 1.3 over 0.5 s, then a delayed second tween brings it back to 1.
        DOTween.To(()=>txt_skip.transform.localScale,x=>txt_skip.transform.localScale = x,new Vector3(1.3f,1.3f,1.3f),0.5f);
        DOTween.To(()=>txt_skip.transform.localScale,x=>txt_skip.transform.localScale = x,new Vector3(1f,1f,1f),0.5f).SetDelay(0.5f);

        StartCoroutine(Algoritm());
    
        Translate();
        Translate2();
    }

    public void Skip()
    {
        GM.ChangeScreen(EScreen.Map);
    }

    /// <summary>
    /// Each step reads the current positions, so the moves are relative; the 0.5 s tweens end well
    /// within the waits, so no step starts from a position still in motion.
    /// </summary>
    private IEnumerator Algoritm()
    {
        yield return new WaitForSeconds(1); 
        img_1.DOScale(new Vector3(1f, 1f, 1f),0.5f);
        img_1.DOMove(new Vector3(img_1.transform.position.x, img_1.transform.position.y - 2, 0),0.5f);
        img_2.DOScale(new Vector3(0.8f, 0.8f, 0.8f),0.5f);
        img_2.DOMove(new Vector3(img_2.transform.position.x + 0.5f, img_2.transform.position.y - 1, 0),0.5f);
        img_3.DOScale(new Vector3(0.8f, 0.8f, 0.8f),0.5f);
        img_3.DOMove(new Vector3(img_3.transform.position.x + 1, img_3.transform.position.y, 0),0.5f);

        yield return new WaitForSeconds(4);
        // Undoes the first step for img_1 and img_2, but img_3 moves left 1 and down 1, so it ends
        // one unit lower than where it started.
        img_1.DOScale(new Vector3(0.8f, 0.8f, 0.8f),0.5f);
        img_1.DOMove(new Vector3(img_1.transform.position.x, img_1.transform.position.y + 2, 0),0.5f);
        img_2.DOScale(new Vector3(1f, 1f, 1f),0.5f);
        img_2.DOMove(new Vector3(img_2.transform.position.x - 0.5f, img_2.transform.position.y + 1, 0),0.5f);
        img_3.DOScale(new Vector3(0.8f, 0.8f, 0.8f),0.5f);
        img_3.DOMove(new Vector3(img_3.transform.position.x - 1, img_3.transform.position.y - 1, 0),0.5f);

        yield return new WaitForSeconds(4);
        // Repeats the first arrangement; counting from the start, Skip fires after 1 + 4 + 4 + 3 =
        // 12 seconds.
        img_1.DOScale(new Vector3(1f, 1f, 1f),0.5f);
        img_1.DOMove(new Vector3(img_1.transform.position.x, img_1.transform.position.y - 2, 0),0.5f);
        img_2.DOScale(new Vector3(0.8f, 0.8f, 0.8f),0.5f);
        img_2.DOMove(new Vector3(img_2.transform.position.x + 0.5f, img_2.transform.position.y - 1, 0),0.5f);
        img_3.DOScale(new Vector3(0.8f, 0.8f, 0.8f),0.5f);
        img_3.DOMove(new Vector3(img_3.transform.position.x + 1, img_3.transform.position.y, 0),0.5f);

        yield return new WaitForSeconds(3);
        // Skip and the timer both call ChangeScreen, so a manual skip that leaves this object alive would
        // trigger the screen change a second time.
        Skip();
    }    

    public void Translate()
    {
    }

    public void Translate2()
    {
        // Translation runs only when a translator is present and SO.local is not 2.
        if(SO.GoogleTranslator != null && SO.local != 2)
        {
            GameObject go = GameObject.FindGameObjectWithTag("SO");
            SO.INSTANCE.SetText(SO.GoogleTranslator.Translate_ToDestLanguage(txt_skip.text),txt_skip);
        }
    }
}
