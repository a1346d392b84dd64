/*
 * Drives the upgrade screen: it shows the stored scrap total and a title in the chosen language,
 * and Back returns to the map. Awake caches the GameManager before Start fills the texts.
 */
using TMPro;
using UnityEngine;

public class ScreenUpgrade : MonoBehaviour
{
    private GameManager GM;
    private bool isBlock;
    public TextMeshProUGUI txt_scrap, txt_name;
    public UpgradeField[] fieldsArr;

    private void Awake()
    {
        GM = GameManager.instance;
    }
    void Start()
    {
        Check_Prices();
        Translate();
    }

    public void Back()
    {
        GM.ChangeScreen(EScreen.Map);
    }

    public void Check_Prices()
    {
        // The count is formatted by PrettyValues and followed by an inline TextMeshPro sprite. An
        // unset "scrap" key shows as 0.
        txt_scrap.text = PlayerPrefs.GetInt("scrap").PrettyValues() + "<size=22><sprite=\"spriteResources\" name=\"mySprite_6\"></size>";
    }

    public void Translate()
    {
        if (PlayerPrefs.GetInt("language") > 0)
        {
            txt_name.text = "UPGRADES";
        }
        else
        {
            txt_name.text = "УЛУЧШЕНИЕ";
        }
    }
}
