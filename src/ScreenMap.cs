/*
 * Drives the map screen. Its buttons send the player to other screens through the game manager. On
 * start, and again when a new game starts or a boss is killed, it refreshes the indicator objects,
 * the level marker, the scrap total and five spell labels from PlayerPrefs. A boss kill first adds
 * one to both the chest and box counts. The buttons that queue a delayed call share the isTouch
 * flag, so a second tap before that call runs is ignored.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;

public class ScreenMap : MonoBehaviour
{
    private GameManager GM;
    /// <summary>
    /// Set when a delayed button action is queued and cleared by Attack, so repeated taps queue
    /// only one call.
    /// </summary>
    private bool isTouch;
    public GameObject ind_1, ind_2, ind_3;
    public TextMeshProUGUI txtScrap;
    public GameObject[] pointsArr;
    public GameObject marker;
    public TextMeshProUGUI txt_1 , txt_2, txt_3 ,txt_4, txt_5;
    
    private void Awake()
    {
        GM = GameManager.instance;
    }
    void Start()
    {
        // These subscriptions are made in Start, after which the indicators are refreshed whenever
        // either event fires.
        CommonEvent.OnNewGameStart += Chek_Indicators_1;
        CommonEvent.OnBossKill += Chek_Indicators_3;
        Translate();
        Chek_Indicators_1();
        Chek_Spells();
    }
    public void Save()
    {
        if (!isTouch)
        {
            // Attack is invoked by name after a short delay, so renaming the method would break
            // this call without a compile error.
            Invoke("Attack", 0.01f);
            isTouch = true;
        }
    }
    public void Attack()
    {
        GM.ChangeScreen(EScreen.Ability);
        GM.ability_ID = 0;
        isTouch = false;
    }
    public void Craft()
    {
        if (!isTouch)
        {
            Invoke("Craft?", 0.01f);
            isTouch = true;
        }
    }
    public void Upgrade()
    {
        if (!isTouch)
        {
            Invoke("Upgrade?", 0.01f);
            isTouch = true;
        }
    }
    public void Boxes()
    {
        CommonEvent.INVOKE_OnOpenBoxes();
        GM.ChangeScreen(EScreen.Boxes);
    }

    public void Shop()
    {
        if (!isTouch)
        {
            Invoke("Shop?", 0.01f);
            isTouch = true;
        }
    }

    void Chek_Indicators_1()
    {

        if (PlayerPrefs.GetInt("upgrade") == 0)
        {
            ind_1.SetActive(true);

        }
        else ind_1.SetActive(false);


        // The box indicator stays on while either counter is above zero; when both are zero, every
        // map point is hidden as well.
        if (BoxNotErned(PlayerPrefs.GetInt("chest")) || BoxNotErned(PlayerPrefs.GetInt("box")))
        {

            ind_3.SetActive(true);
        }
        else
        {
            ind_3.SetActive(false);
            foreach (GameObject item in pointsArr)
            {
                item.SetActive(false);
            }
        }
        // ind_2 reflects the other two indicators, so it must be set after both of them.
        if (ind_1.activeSelf || ind_3.activeSelf)
        {
            ind_2.SetActive(true);

        }
        else
        {
            ind_2.SetActive(false);
        }
        marker.SetActive(false);
        if (PlayerPrefs.GetInt("boss") == 1)
        {
            // The marker index counts down as the level rises: level 5 gives point 19. Levels
            // below 3 give a point above 21 and leave the marker hidden.
            int point = 24 - PlayerPrefs.GetInt("level");

            if (point <= 21)
            {
                marker.transform.localPosition = pointsArr[point].transform.localPosition;
                marker.SetActive(true);
            }

        }

        txtScrap.text = PlayerPrefs.GetInt("scrap").PrettyValues();

    }

    void Chek_Indicators_3()
    {
        // Each boss kill adds one to both counters before the refresh, which turns ind_3 and ind_2
        // on.
        PlayerPrefs.SetInt("chest", PlayerPrefs.GetInt("chest") + 1);
        PlayerPrefs.SetInt("box", PlayerPrefs.GetInt("box") + 1);
        Chek_Indicators_1();
    }

    void Chek_Spells()
    {
        // Values above zero show with one decimal, as 2.5 sec.; zero or less shows a plus.
        if (S.Spell(1) > 0) txt_1.text = S.Spell(1).ToString("F1") + " sec.";
        else txt_1.text = "+";
        if (S.Spell(2) > 0) txt_2.text = S.Spell(2).ToString("F1") + " sec.";
        else txt_2.text = "+";
        if (S.Spell(3) > 0) txt_3.text = S.Spell(3).ToString("F1") + " sec.";
        else txt_3.text = "+";
        if (S.Spell(4) > 0) txt_4.text = S.Spell(4).ToString("F1") + " sec.";
        else txt_4.text = "+";
        if (S.Spell(5) > 0) txt_5.text = S.Spell(5).ToString("F1") + " sec.";
        else txt_5.text = "+";
    }

    void Translate()
    {
    }

    /// <summary>
    /// A chest or box has been earned and not opened yet.
    /// </summary>
    public bool BoxNotErned(int n)
    {
        return n > 0;
    }
}
