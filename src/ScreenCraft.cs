/*
 * Runs the crafting screen, which has helmet, armor and weapon tabs. Awake localizes the texts,
 * finds each item type's largest itemId, renames duplicate item names and sorts the item lists by
 * name. It then hands each list to its panel with one shared position array and opens the helmet
 * tab. FindMaxItemId must run first, because the rename and sort passes use those largest ids as
 * the number of entries to process. Quit returns control to the game and hides this screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ScreenCraft : MonoBehaviour
{
	private void Awake()
	{
		this.GM = GameObject.Find("GameManager").GetComponent<GameManager>();
		this.SM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
		// Five zero vectors; the same array object is handed to all three panels.
		this.local_posXY = new Vector3[5];
		this.Translate();
		this.FindMaxItemId();
		this.ChangeImg();
		this.Sort();
		this.helmet_field.GetComponent<CraftPanel>().Init(this.GM.helmetArr, "helmet", this.local_posXY);
		this.armor_field.GetComponent<CraftPanel>().Init(this.GM.armorArr, "armor", this.local_posXY);
		this.weapon_field.GetComponent<CraftPanel>().Init(this.GM.weaponArr, "weapon", this.local_posXY);
		this.dino.Init();
		// Open_Helmet also plays the click sound, so opening the screen clicks once.
		this.Open_Helmet();
	}

	private void Start()
	{
		// Looks up the same managers that Awake already found by name.
		this.GM = GameObject.Find("GameManager").GetComponent<GameManager>();
		this.SM = GameObject.Find("SoundManager").GetComponent<SoundManager>();
	}

	public void Quit()
	{
		// Resumes play before hiding the settings menu and this screen.
		this.GM.isPlayGame = true;
		this.GM.pause = 0;
		GameObject.FindWithTag("Canvas").transform.Find("MenuStructure/SettingGame").gameObject.SetActive(false);
		this.dino.MenuClose();
		base.gameObject.SetActive(false);
	}

	public void Open_Helmet()
	{
		this.SM.Click();
		this.helmet_indic.SetActive(true);
		this.armor_indic.SetActive(false);
		this.weapon_indic.SetActive(false);
		this.helmet_field.SetActive(true);
		this.armor_field.SetActive(false);
		this.weapon_field.SetActive(false);
		// The selected tab's button turns near-black (26,26,26) and the other two take blue-grey
		// (92,114,141). Open_Armor and Open_Weapon repeat this pattern for their own tab.
		this.btn_helmet.transform.GetComponent<Image>().color = new Color32(26, 26, 26, byte.MaxValue);
		this.btn_armor.transform.GetComponent<Image>().color = new Color32(92, 114, 141, byte.MaxValue);
		this.btn_weapon.transform.GetComponent<Image>().color = new Color32(92, 114, 141, byte.MaxValue);
	}

	public void Open_Armor()
	{
		this.SM.Click();
		this.helmet_indic.SetActive(false);
		this.armor_indic.SetActive(true);
		this.weapon_indic.SetActive(false);
		this.helmet_field.SetActive(false);
		this.armor_field.SetActive(true);
		this.weapon_field.SetActive(false);
		this.btn_helmet.transform.GetComponent<Image>().color = new Color32(92, 114, 141, byte.MaxValue);
		this.btn_armor.transform.GetComponent<Image>().color = new Color32(26, 26, 26, byte.MaxValue);
		this.btn_weapon.transform.GetComponent<Image>().color = new Color32(92, 114, 141, byte.MaxValue);
	}

	public void Open_Weapon()
	{
		this.SM.Click();
		this.helmet_indic.SetActive(false);
		this.armor_indic.SetActive(false);
		this.weapon_indic.SetActive(true);
		this.helmet_field.SetActive(false);
		this.armor_field.SetActive(false);
		this.weapon_field.SetActive(true);
		this.btn_helmet.transform.GetComponent<Image>().color = new Color32(92, 114, 141, byte.MaxValue);
		this.btn_armor.transform.GetComponent<Image>().color = new Color32(92, 114, 141, byte.MaxValue);
		this.btn_weapon.transform.GetComponent<Image>().color = new Color32(26, 26, 26, byte.MaxValue);
	}

	public void OpenCraftDialog(string type, int id, bool isNew)
	{
		// The dialog is activated before Init, so Init runs on an active object.
		this.craftDialog.gameObject.SetActive(true);
		int hexId = 0;
		// hexId is only used in the log line. Init still receives the raw id.
		hexId = this.GM.DecToHex(id);
		hexId--;
		Debug.LogError(type + "_1_" + hexId.ToString());
		this.craftDialog.Init(type, id, isNew);
		this.selectType = type;
	}

	public void CraftFx(Vector3 posA)
	{
		// The effect is created with no parent, so its local position equals the world position
		// posA.
		GameObject fx = UnityEngine.Object.Instantiate<GameObject>(this.GM.dataMaster.pref_fx_2);
		fx.transform.localPosition = posA;
		fx.GetComponent<ParticleSystem>().Play();
	}

	public void FindMaxItemId()
	{
		// Because the search starts at 0 and uses >=, an empty list or all-negative ids give 0,
		// and the later loops over that type then do nothing. Example: ids 3, 7, 5 give 7.
		int maxId = 0;
		for (int i = 0; i < this.GM.dataMaster.helmetList.Length; i++)
		{
			if (this.GM.dataMaster.helmetList[i].itemId >= maxId)
			{
				maxId = this.GM.dataMaster.helmetList[i].itemId;
			}
		}
		// The later passes read this many entries, so each list must hold at least as many entries
		// as its largest itemId; entries past that index stay unsorted.
		this.GM.dataMaster.maxHelmetId = maxId;
		maxId = 0;
		for (int j = 0; j < this.GM.dataMaster.armorList.Length; j++)
		{
			if (this.GM.dataMaster.armorList[j].itemId >= maxId)
			{
				maxId = this.GM.dataMaster.armorList[j].itemId;
			}
		}
		this.GM.dataMaster.maxArmorId = maxId;
		maxId = 0;
		for (int k = 0; k < this.GM.dataMaster.weaponList.Length; k++)
		{
			if (this.GM.dataMaster.weaponList[k].itemId >= maxId)
			{
				maxId = this.GM.dataMaster.weaponList[k].itemId;
			}
		}
		this.GM.dataMaster.maxWeaponId = maxId;
	}

	public void ChangeImg()
	{
		this.FindDoubles("helmet");
		this.FindDoubles("armor");
		this.FindDoubles("weapon");
	}

	public void Sort()
	{
		// One list is reused for all three types and cleared between them.
		List<ItemInfo> list = new List<ItemInfo>();
		for (int i = 0; i < this.GM.dataMaster.maxHelmetId; i++)
		{
			// The counts come from GM.dataMaster, while the entries are read and written through
			// the DataMaster component on the GameManager's object.
			list.Add(this.GM.gameObject.GetComponent<DataMaster>().helmetList[i]);
		}
		// string.CompareTo is culture-sensitive, so the order follows the current culture; after
		// FindDoubles, a suffixed name such as A(1) sorts right after A.
		list.Sort((ItemInfo p1, ItemInfo p2) => p1.itemName.CompareTo(p2.itemName));
		for (int j = 0; j < this.GM.dataMaster.maxHelmetId; j++)
		{
			this.GM.gameObject.GetComponent<DataMaster>().helmetList[j] = list[j];
		}
		list.Clear();
		for (int k = 0; k < this.GM.dataMaster.maxArmorId; k++)
		{
			list.Add(this.GM.gameObject.GetComponent<DataMaster>().armorList[k]);
		}
		list.Sort((ItemInfo p1, ItemInfo p2) => p1.itemName.CompareTo(p2.itemName));
		for (int l = 0; l < this.GM.dataMaster.maxArmorId; l++)
		{
			this.GM.gameObject.GetComponent<DataMaster>().armorList[l] = list[l];
		}
		list.Clear();
		for (int m = 0; m < this.GM.dataMaster.maxWeaponId; m++)
		{
			list.Add(this.GM.gameObject.GetComponent<DataMaster>().weaponList[m]);
		}
		list.Sort((ItemInfo p1, ItemInfo p2) => p1.itemName.CompareTo(p2.itemName));
		for (int n = 0; n < this.GM.dataMaster.maxWeaponId; n++)
		{
			this.GM.gameObject.GetComponent<DataMaster>().weaponList[n] = list[n];
		}
		list.Clear();
	}

	/// <summary>
	/// Sorts the first max-id entries of one type by name, then suffixes each name that equals the
	/// first of its sorted run. One counter runs across the whole type, so names A,A,B,B become A,
	/// A(1), B, B(2). The name is changed on the shared ItemInfo entry itself. A type string other
	/// than the three handled does nothing.
	/// </summary>
	public void FindDoubles(string type)
	{
		List<ItemInfo> list = new List<ItemInfo>();
		if (type == "helmet")
		{
			for (int i = 0; i < this.GM.dataMaster.maxHelmetId; i++)
			{
				list.Add(this.GM.dataMaster.helmetList[i]);
			}
			list.Sort((ItemInfo p1, ItemInfo p2) => p1.itemName.CompareTo(p2.itemName));
			int doubles = 0;
			int first = 0;
			// The loop stops one short because each step reads entry j + 1; a list of 0 or 1
			// entries renames nothing.
			for (int j = 0; j < list.Count - 1; j++)
			{
				// Each name is compared with the first of its run, which is why the list is sorted by
				// name first.
				if (list[first].itemName == list[j + 1].itemName)
				{
					list[j + 1].itemName = list[j + 1].itemName + "(" + (doubles + 1).ToString() + ")";
					doubles++;
				}
				else
				{
					// A different name starts a new run, but doubles is not reset, so suffixes
					// keep counting across runs.
					first = j + 1;
				}
			}
			// Writes back into the first Count slots, which are the same slots read above.
			for (int k = 0; k < list.Count; k++)
			{
				this.GM.dataMaster.helmetList[k] = list[k];
			}
		}
		else if (type == "armor")
		{
			for (int l = 0; l < this.GM.dataMaster.maxArmorId; l++)
			{
				list.Add(this.GM.dataMaster.armorList[l]);
			}
			// This is the same run-suffix pass as the helmet branch, over the armor list.
			list.Sort((ItemInfo p1, ItemInfo p2) => p1.itemName.CompareTo(p2.itemName));
			int doubles = 0;
			int first = 0;
			for (int m = 0; m < list.Count - 1; m++)
			{
				if (list[first].itemName == list[m + 1].itemName)
				{
					list[m + 1].itemName = list[m + 1].itemName + "(" + (doubles + 1).ToString() + ")";
					doubles++;
				}
				else
				{
					first = m + 1;
				}
			}
			for (int n = 0; n < list.Count; n++)
			{
				this.GM.dataMaster.armorList[n] = list[n];
			}
		}
		else if (type == "weapon")
		{
			for (int i = 0; i < this.GM.dataMaster.maxWeaponId; i++)
			{
				list.Add(this.GM.dataMaster.weaponList[i]);
			}
			list.Sort((ItemInfo p1, ItemInfo p2) => p1.itemName.CompareTo(p2.itemName));
			int doubles = 0;
			int first = 0;
			for (int j = 0; j < list.Count - 1; j++)
			{
				if (list[first].itemName == list[j + 1].itemName)
				{
					list[j + 1].itemName = list[j + 1].itemName + "(" + (doubles + 1).ToString() + ")";
					doubles++;
				}
				else
				{
					first = j + 1;
				}
			}
			for (int k = 0; k < list.Count; k++)
			{
				this.GM.dataMaster.weaponList[k] = list[k];
			}
		}
		list.Clear();
	}

	public void Translate()
	{
		int index = 0;
		// Language codes 3, 4 and 5 map to localization indexes 1, 2 and 3; any other code uses
		// index 0.
		switch (UnityEngine.Object.FindObjectOfType<StoryDataTable>().gameLanguage)
		{
		case 3:
			index = 1;
			break;
		case 4:
			index = 2;
			break;
		case 5:
			index = 3;
			break;
		}
		// The true argument includes texts on inactive objects, so texts on hidden panels are
		// translated too.
		foreach (Text text in this.basefield.GetComponentsInChildren<Text>(true))
		{
			text.text = this.GM.GetLocalization(text.gameObject, index);
		}
		foreach (Text text in this.armor_field.GetComponentsInChildren<Text>(true))
		{
			text.text = this.GM.GetLocalization(text.gameObject, index);
		}
		foreach (Text text in this.helmet_field.GetComponentsInChildren<Text>(true))
		{
			text.text = this.GM.GetLocalization(text.gameObject, index);
		}
		foreach (Text text in this.weapon_field.GetComponentsInChildren<Text>(true))
		{
			text.text = this.GM.GetLocalization(text.gameObject, index);
		}
	}

	private GameManager GM;

	private SoundManager SM;

	private string selectType;

	public GameObject btn_helmet;

	public GameObject btn_armor;

	public GameObject btn_weapon;

	public GameObject helmet_indic;

	public GameObject armor_indic;

	public GameObject weapon_indic;

	public GameObject basefield;

	public GameObject helmet_field;

	public GameObject armor_field;

	public GameObject weapon_field;

	/// <summary>
	/// Filled in Awake rather than set in the Inspector.
	/// </summary>
	[HideInInspector]
	public Vector3[] local_posXY;

	public NewItemCraftDialog craftDialog;

	public DinoCraft dino;

	public Image btnSprite_1;

	public Image btnSprite_2;

	public Image btnSprite_3;

	public ParticleSystem fx;
}
