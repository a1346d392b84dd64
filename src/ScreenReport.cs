/*
 * Runs the end-of-run report screen. Init either finishes an extra run at once or starts a
 * coroutine that animates the progress bar and scrap count, then adds the run's scrap to
 * PlayerPrefs. Both paths fire the scrap and game-over events. The continue button does nothing
 * until Unlock sets its flag, which happens after a 0.3 second delay on the extra path or at the
 * end of the animation.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ScreenReport : MonoBehaviour
{

    private GameManager GM;
    private int num, progresPercent;
    private float stepProgress, curProgress;
    private float stepScrap, curScrap;
    public TextMeshProUGUI txtProgress, numProgress, txtScrap, numScrap, tapTxt, txtChest, numChest, txtBoxes, numBoxes, txtContinue, txtResults;
    public Image line;
    public Transform lootTransform;
    public GameObject lootPrefab, progressField;
    /// <summary>
    /// Read by Continue and reset in every Init, so each new report starts locked.
    /// </summary>
    bool isContinueAvaliable;
    public TextMeshProUGUI txtKills;

    public void Init(bool isExtra)
    {
        isContinueAvaliable = false;
        GM = GameManager.instance;
        Translate();
        GM.ChekExtraRewards();
        if (isExtra)
        {
            progressField.SetActive(false);
            tapTxt.text = "+" + 5;
            // Wear loses one percent of itself, rounded: 340 becomes 337.
            int wear = Mathf.RoundToInt(1f * PlayerPrefs.GetInt("wear") / 100f);
            PlayerPrefs.SetInt("wear", PlayerPrefs.GetInt("wear") - wear);
            PlayerPrefs.SetInt("scrap", PlayerPrefs.GetInt("scrap") + GM.newScrap);
            CommonEvent.INVOKE_OnGetScrap();
            GM.ChangeScreen(EScreen.Report);
            Invoke("Unlock", 0.3f);
            CommonEvent.INVOKE_OnGameOver();
            GM.kills = 0;
            PlayerPrefs.SetInt("kills", 0);
            return;
        }

        GM.ChangeScreen(EScreen.Report);
        line.fillAmount = 0;
        // Percent of progress per remaining level: level 20 gives 100 / 4 = 25.
        stepProgress = 100f / (24 - GM.level);
        curProgress = 0;

        // Scrap per percent, so after the 200 half-percent steps curScrap reaches newScrap.
        stepScrap = GM.newScrap / 100f;
        curScrap = 0;

        StartCoroutine(Counter());
    }

    public void Continue()
    {
        if (isContinueAvaliable) GM.ChangeScreen(EScreen.Map);
    }

    void Unlock()
    {
        isContinueAvaliable = true;
    }

    IEnumerator Counter()
    {

        while (curProgress < 100)
        {
            // Realtime waits keep the animation running even when the time scale is zero; 200
            // ticks of 0.01 seconds take at least two seconds.
            yield return new WaitForSecondsRealtime(0.01f);
            curProgress += 0.5f;
            line.fillAmount = curProgress / 100;
            num = Mathf.RoundToInt(curProgress / stepProgress - 1);
            progresPercent = Mathf.RoundToInt(curProgress);
            num++;
            if (num < 0) num = 0;
            numProgress.text = progresPercent + "%";
            curScrap += 0.5f * stepScrap;
            numScrap.text = Mathf.RoundToInt(curScrap).ToString();
        }
        // Scrap is credited only after the loop ends, and continue is unlocked only after that.
        PlayerPrefs.SetInt("scrap", PlayerPrefs.GetInt("scrap") + GM.newScrap);
        CommonEvent.INVOKE_OnGetScrap();
        CommonEvent.INVOKE_OnGameOver();

        Unlock();
    }


    public void Translate()
    {
        // Any language value above zero selects English labels; zero selects Russian.
        if (PlayerPrefs.GetInt("language") > 0)
        {
            txtProgress.text = "PROGRESS";
            txtScrap.text = "SCRAP";
            tapTxt.text = "TAP TO CONTINUE";
            txtResults.text = "RESULTS";
            txtContinue.text = S.Continue;
        }
        else
        {
            txtProgress.text = "ПРОГРЕСС";
            txtScrap.text = "ЛОМ";
            tapTxt.text = "КОСНИТЕСЬ ДЛЯ ПРОДОЛЖЕНИЯ";
            txtResults.text = "РЕЗУЛЬТАТЫ";
            txtContinue.text = S.Continue;
        }
    }

}
