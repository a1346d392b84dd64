/*
 * One upgrade button in a shop. It shows the level of the stat chosen by id, its price in keys and
 * whether the player can afford it. Buy spends or grants keys and raises that stat through the
 * game manager's set_data, then refreshes the labels that Start first filled. Prices come from a
 * seven-entry table indexed by id - 1, so id must be 1 to 7. Id 3 is special: it is free, shows a
 * fixed label and adds 50 keys instead of costing any.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UpgradeField : MonoBehaviour
{
    private GameManager GM;
    public int id;
    public TextMeshProUGUI txt_level;
    public TextMeshProUGUI txt_price;
    public GameObject Icon;
    public GameObject None;
    public GameObject Btn;
    public GameObject Txt;
    private int price;
    public Color[] colorArr;
    public Image btnImg;

    void Start()
    {
        GM = GameManager.instance;
        Update_Data();
        Check_Price();
    }

    public void Hide()
    {
        GetComponent<CanvasGroup>().interactable = false;
        // The x and y scale are set to 1.15, while z is taken from this object's own scale.
        transform.GetChild(0).transform.localScale = new Vector3(1.15f, 1.15f, transform.localScale.z);
    }

    public void Check_Price()
    {
        // For example, id 2 costs 20 and id 4 costs 975; the 225 entry for id 3 is replaced with
        // 50 below.
        int[] _price = new int[7] { 0, 20, 225, 975, 2500, 5200, 9500 };
        price = _price[id - 1];

        if (id == 3) price = 50;

        // GM is used here without a null check, so this needs Start to have run.
        if (GM.scrap >= price && id != 3)
        {
            Txt.GetComponent<Text>().text = "upgrade for " + price + " keys";
            Txt.GetComponent<Text>().color = Color.green;
        } else if (id == 3)
        {
            Txt.GetComponent<Text>().text = "primary upgrade";
            Txt.GetComponent<Text>().color = Color.grey;
        } else
        {
            Txt.GetComponent<Text>().text = "not enough keys";
            Txt.GetComponent<Text>().color = Color.grey;
        }
    }

    public void Update_Data()
    {
        // Returns early until the manager exists and main_start is set, so calls made before Start
        // do nothing.
        if (GM == null || GM.main_start == false) return;

        if (id == 1)
        {
            txt_level.text = "" + GM.stat_jaw;
        } else if (id == 2)
        {
            txt_level.text = "" + GM.stat_punch;
        } else if (id == 3)
        {
            txt_level.text = "" + GM.stat_bullet;
        } else if (id == 4)
        {
            // Below level 5 the label is left empty, and this field deactivates itself if any
            // field in the scene has id 6.
            if (GM.stat_spell_1 < 5)
            {
                txt_level.text = "";
                foreach (UpgradeField obj in FindObjectsOfType<UpgradeField>())
                {
                    if (obj.id == 6)
                    {
                        gameObject.SetActive(false);
                    }
                }
            } else
            {
                txt_level.text = "" + GM.stat_spell_1;
            }
        } else if (id == 5)
        {
            if (GM.stat_spell_2 < 5)
            {
                txt_level.text = "";
                foreach (UpgradeField obj in FindObjectsOfType<UpgradeField>())
                {
                    if (obj.id == 7)
                    {
                        gameObject.SetActive(false);
                    }
                }
            } else
            {
                txt_level.text = "" + GM.stat_spell_2;
            }
        }

        // The max level is read from the label text: 10 for ids 1 to 3 and 5 for ids 4 and 5. At
        // the max the icon hides and the button stops taking clicks.
        if ((id <= 3 && txt_level.text == "10") || ((id == 4 || id == 5) && txt_level.text == "5"))
        {
            Icon.SetActive(false);
            Btn.transform.localScale = new Vector3(1.15f, 1.15f, Btn.transform.localScale.z);
            GetComponent<Button>().interactable = false;
        }

        int[] _price = new int[7] { 0, 20, 225, 975, 2500, 5200, 9500 };
        price = _price[id - 1];

        if (id == 3) price = 50;

        // Color 0 marks an affordable field, including id 3 at 50 keys. Color 2 marks id 3 when
        // keys are short, and color 1 marks any other unaffordable field.
        if (GM.scrap >= price)
            btnImg.color = colorArr[0];
        else if (id == 3)
            btnImg.color = colorArr[2];
        else
            btnImg.color = colorArr[1];
    }

    public void Buy()
    {
        // price holds the value from the last Check_Price or Update_Data call. Id 3 passes this
        // check even with too few keys.
        if (GM.scrap < price && id != 3)
        {
            SoundManager.instance.Click2();
            return;
        }

        if (id == 3)
        {
            GM.addKeys(50);
        } else
        {
            GM.addKeys(-price);
        }

        SoundManager.instance.Click();

        // Every purchase calls GetBox on the first LevelManager found.
        FindObjectOfType<LevelManager>().GetBox();

        // set_data takes all five stats, so each branch passes the current values with only its
        // own stat raised by one.
        if (id == 1)
        {
            GM.set_data(GM.stat_jaw + 1, GM.stat_punch, GM.stat_bullet, GM.stat_spell_1, GM.stat_spell_2);
        }
        else if (id == 2)
        {
            GM.set_data(GM.stat_jaw, GM.stat_punch + 1, GM.stat_bullet, GM.stat_spell_1, GM.stat_spell_2);
        }
        else if (id == 3)
        {
            GM.set_data(GM.stat_jaw, GM.stat_punch, GM.stat_bullet + 1, GM.stat_spell_1, GM.stat_spell_2);
        }
        else if (id == 4)
        {
            GM.set_data(GM.stat_jaw, GM.stat_punch, GM.stat_bullet, GM.stat_spell_1 + 1, GM.stat_spell_2);
        }
        else if (id == 5)
        {
            GM.set_data(GM.stat_jaw, GM.stat_punch, GM.stat_bullet, GM.stat_spell_1, GM.stat_spell_2 + 1);
        }

        // Refreshes the field so the new level, max state and button color show.
        Update_Data();
    }
}
