/*
 * Drives the pause screen. Init caches the GameManager singleton and sets the labels, Continue
 * hands control to the scene's LevelManager, and Quit raises game over before returning to the
 * map. Labels are English when the stored "language" is above zero; otherwise, including when the
 * key is unset, they are Russian.
 */
using TMPro;
using UnityEngine;

public class ScreenPause : MonoBehaviour
{
    private GameManager GM;
    public TextMeshProUGUI txt_pause, txt_continue, txt_quit ;
    public void Init()
    {
        GM = GameManager.instance;
        Translate();

    }

    public void PressContinue()
    {
        FindObjectOfType<LevelManager>().Continue();
    }
    public void PressQuit()
    {
        CommonEvent.INVOKE_OnGameOver();
        // GM is assigned only in Init, so Init must run before Quit is pressed.
        GM.ChangeScreen(EScreen.Map);
    }
   public void Translate()
    {
        if (PlayerPrefs.GetInt("language") > 0)
        {
            txt_pause.text = "PAUSE";
            txt_continue.text = "CONTINUE";
            txt_quit.text = "QUIT";

        }
        else
        {
            txt_pause.text = "ПАУЗА";
            txt_continue.text = "ПРОДОЛЖИТЬ";
            txt_quit.text = "ВЫХОД";

        }
    }
}
