/*
 * Fills the dialog that presents a crafted or unlocked item. It colours the text by item id, uses
 * Korean or English text by system language, and picks the icon by item type. It marks the item's
 * tutorial flag as seen and shows a NEW label when the caller passes isNew.
 */
using System.Collections.Generic;
using RotaryHeart.Lib.SerializableDictionary;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class NewItemCraftDialog : MonoBehaviour
{

	public void Init(string type, int id, bool isNew)
	{
		this.GM = GameManager.instance;
		// id indexes clorArr directly, so the list needs an entry for every id shown.
		this.newTxt.color = this.clorArr[id];
		this.line.color = this.clorArr[id];
		if (Application.systemLanguage == SystemLanguage.Korean)
		{
			this.nameTxt.text = DataManager.GetNameByElement(type, id, "kr");
			this.descriptionTxt.text = DataManager.GetDescriptionByElement(type, id, "kr");
		}
		else
		{
			this.nameTxt.text = DataManager.GetNameByElement(type, id, "en");
			this.descriptionTxt.text = DataManager.GetDescriptionByElement(type, id, "en");
		}
		this.descriptionTxt.alignment = TextAlignmentOptions.Center;
		// Types not listed here keep the icon from the previous showing.
		if (type == "skill")
		{
			this.icon.sprite = this.GM.res.getSprite("Menu/skill/skill_" + this.GM.indexToSkill(id));
		}
		else if (type == "dinoHelmet")
		{
			this.icon.sprite = this.GM.res.getSprite("Menu/Character/DINO_helmet/DINO_helmet_" + id);
		}
		else if (type == "dinoWeapon")
		{
			this.icon.sprite = this.GM.res.getSprite("Menu/Character/DINO_weapon/" + DataManager.Get<DataDinoItemInfo>("dinoWeapon", id).fileName);
		}
		else if (type == "vour")
		{
			this.icon.sprite = this.GM.res.getSprite("Menu/skill/skill_12");
		}
		else if (type == "ticket")
		{
			this.icon.sprite = this.GM.res.getSprite("Menu/skill/skill_3_2");
		}
		// Setting the flag to 1 stops CraftPanel's hand from pointing at pairs that would make
		// this item.
		if (PlayerPrefs.GetInt("tutorial_" + type + id) == 0)
		{
			PlayerPrefs.SetInt("tutorial_" + type + id, 1);
		}
		if (isNew)
		{
			this.newTxt.text = "NEW";
		}
		else
		{
			this.newTxt.text = "";
		}
	}

	public void Close()
	{
		// Hides the dialog; OpenCraftDialog shows it again for the next merge.
		this.gameObject.SetActive(false);
	}

	private GameManager GM;

	public Image icon;

	public TextMeshProUGUI newTxt;

	public TextMeshProUGUI nameTxt;

	public TextMeshProUGUI descriptionTxt;

	public List<Color> clorArr;

	public Image line;
}
