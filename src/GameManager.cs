/*
 * Holds the game's shared state for every scene and moves it to and from PlayerPrefs. Awake fills
 * the defaults, saves them on a first run, then loads stored values over them, so fields hold
 * saved data before any Start runs. Sync walks one list of keys for both saving and loading, which
 * keeps the two directions matched. Scene changes fade the shared back image to black before
 * loading, and SceneComplete fades it in and restarts the music.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Init_Data must run before Preloader_1 and Preloader_2, because loading uses each field's
	/// current value as the fallback for a missing key.
	/// </summary>
	private void Awake()
	{
		GameManager.instance = this;
		this.dataMaster = base.GetComponent<DataMaster>();
		this.Init_vars();
		this.Init_Data();
		this.Preloader_1();
		this.Preloader_2();
		this.Preloader_5();
	}

	private void Start()
	{
		// By Start, every Awake in the scene has run, including those of the sound manager and
		// canvas used here.
		this.SceneComplete();
	}

	private void Init_vars()
	{
		this.enemyArr = new List<EnemyBase>();
		// Five entries each, so valid indexes run 0 to 4.
		this.weapon_delay_arr = new float[] { 2f, 3f, 4f, 5f, 6f };
		this.weapon_damages_arr = new int[] { 10, 12, 15, 20, 25 };
		this.isHaveSubWeapon = new bool[22];
		this.bossPower = new float[] { 5f, 8f, 12f };
	}

	public void NewMessage(string txt)
	{
		this.gameCanvas.NewMessage(txt);
	}

	/// <summary>
	/// On the first run the defaults are saved, so that every later start reads them back.
	/// </summary>
	public void Preloader_1()
	{
		// Only SaveData writes the saveLabel key, so it is absent after a fresh install or after
		// Reset_Data.
		if (!PlayerPrefs.HasKey(this.saveLabel))
		{
			this.SaveData();
		}
	}

	public void Preloader_2()
	{
		this.LoadData();
	}

	public void Preloader_3()
	{
		// Volumes come from LoadData, or stay 1 when nothing was saved.
		this.SM.InitSoundVolume(this.soundVolume);
		this.SM.InitMusicVolume(this.musVolume);
	}

	public void Preloader_4()
	{
		this.SM.PlayMusic(0);
	}

	public void Preloader_5()
	{
		this.main_start = true;
	}

	/// <summary>
	/// The game's tables and the defaults of every saved value; LoadData then reads the saved ones
	/// over the defaults.
	/// </summary>
	public void Init_Data()
	{
		// All 35 entries are identical; states gets matching labels, from "Level 1" at index 0 to
		// "Level 35" at index 34.
		this.levels = new LevelInfo[35];
		this.states = new string[this.levels.Length];
		for (int i = 0; i < this.levels.Length; i++)
		{
			this.levels[i] = new LevelInfo
			{
				wave = new int[][] { new int[] { 0, 1, 2 } },
				characters = new int[] { 1, 2, 3 },
				enemySpeed = 0.3f,
				mapGroup = 0,
				maxStageNum = 3,
				atackMultiplier = 1f
			};
			this.states[i] = "Level " + (i + 1);
		}
		this.loot_boxesArr = new int[1, 38];
		this.EnStat = new Dictionary<int, Dictionary<string, int>>();
		// Only keys 1 to 4 exist; for j = 3, life is 25, power 3 and numSound 1.
		for (int j = 1; j <= 4; j++)
		{
			this.EnStat[j] = new Dictionary<string, int>
			{
				{ "life", 10 + 5 * j },
				{ "attackTime", 2 },
				{ "power", j },
				{ "numSound", j % 2 }
			};
		}
		this.localization = new Dictionary<string, string[]>
		{
			{ "txt_helmet", new string[] { "HELMETS", "ШЛЕМЫ", "HELME", "CASCOS" } },
			{ "txt_armor", new string[] { "ARMOR", "БРОНЯ", "RÜSTUNG", "ARMADURA" } },
			{ "txt_weapon", new string[] { "WEAPONS", "ОРУЖИЕ", "WAFFEN", "ARMAS" } }
		};
		this.helmetArr = new int[21];
		this.armorArr = new int[21];
		this.weaponArr = new int[21];
		// Entries 0 and 1 start at 1 and the rest at 0, while each chosen id starts at 1.
		this.helmetArr[0] = this.helmetArr[1] = 1;
		this.armorArr[0] = this.armorArr[1] = 1;
		this.weaponArr[0] = this.weaponArr[1] = 1;
		this.helmet_id = this.armor_id = this.weapon_id = 1;
		this.spell_levels_arr = new int[] { 1, 0, 0, 0, 0 };
		this.scrap = this.level = this.curStage = this.curLevel = this.curMap = 0;
		this.stat_jaw = this.stat_punch = this.stat_spell_1 = this.stat_spell_2 = 0;
		this.stat_bullet = 1;
		this.stat_speed = 2;
		this.hp = 20;
		this.defence = this.curWeaponLevel = 0;
		this.levelHp = this.levelDef = 1f;
		this.accessoryHp = this.accessoryDef = this.accessoryPunch = this.accessoryType = this.accessoryLevel = 0;
		this.isRadar = this.exp = 0;
		this.newItemId = 1;
		this.soundVolume = this.musVolume = 1f;
	}

	public void Reset_Data()
	{
		// Deletes every key, including scrap, the language choice and the catalog flags; Init_Data
		// then restores defaults in memory and SaveData writes them back.
		PlayerPrefs.DeleteAll();
		this.Init_Data();
		this.SaveData();
	}

	/// <summary>
	/// Scrap is left out: addKeys and the screens that pay it out save it themselves.
	/// </summary>
	public void SaveData()
	{
		this.Sync(true);
		// Written after the data, so Preloader_1 skips saving on later starts.
		PlayerPrefs.SetInt(this.saveLabel, 1);
	}

	public void LoadData()
	{
		// Sync leaves scrap out, so it is read here with the in-memory value as fallback.
		this.scrap = PlayerPrefs.GetInt("scrap", this.scrap);
		this.Sync(false);
	}

	public void TransitionToScene(string txt, float time, bool isMusicChenge = true)
	{
		this.oldName = this.sceenName;
		this.sceenName = txt;
		this.isMusicChenged = isMusicChenge;
		if (isMusicChenge)
		{
			this.SM.Init_FadeOut();
		}
		Image back = this.gameCanvas.back;
		back.gameObject.SetActive(true);
		// The image reaches opaque black after time seconds, and LoadScene is invoked after the
		// same time, so the scene switches once the screen is dark.
		DOTween.To(() => back.color, delegate(Color x)
		{
			back.color = x;
		}, Color.black, time);
		base.Invoke("LoadScene", time);
	}

	public void LoadScene()
	{
		SceneManager.LoadScene(this.sceenName);
	}

	/// <summary>
	/// Runs as each scene starts: the screen fades in and the music starts with the saved volumes.
	/// </summary>
	public void SceneComplete()
	{
		// Preloader_3 sets the volumes before Preloader_4 starts the music, so playback begins at
		// the saved levels.
		this.gameCanvas.Back_Emergence(0.5f);
		this.Preloader_3();
		this.Preloader_4();
		this.SM.StartCoroutine(this.SM.FadeIn());
	}

	public void BuySuccess()
	{
		// Saved at once, so the purchase holds after a restart.
		this.isRadar = 1;
		this.SaveData();
	}

	public void BuyError()
	{
		// A language value above 0 selects English; a missing key reads 0 and gives Russian.
		this.NewMessage((PlayerPrefs.GetInt("language") > 0) ? "PURCHASE FAILED" : "ПОКУПКА НЕ УДАЛАСЬ");
	}

	public void ChangeScreen(EScreen screen)
	{
		switch (screen)
		{
		case EScreen.Map:
			// Any pause or slowdown set through Time.timeScale ends before the menu loads.
			Time.timeScale = 1f;
			this.TransitionToScene("Menu", 0.5f, true);
			break;
		case EScreen.Game:
		case EScreen.Ability:
			this.TransitionToScene("Game", 0.5f, true);
			break;
		case EScreen.Boxes:
		{
			// Loads nothing: it swaps panels in the current scene, so it needs an object tagged
			// Canvas with MenuStructure/Map and MenuStructure/Boxes below it. Other values do
			// nothing.
			Transform menu = GameObject.FindWithTag("Canvas").transform.Find("MenuStructure");
			menu.Find("Map").gameObject.SetActive(false);
			menu.Find("Boxes").gameObject.SetActive(true);
			break;
		}
		}
	}

	public void addKeys(int n)
	{
		// Adds to the stored total, not the field, then saves at once: with 50 stored and n = 10,
		// 60 is written and kept.
		this.scrap = PlayerPrefs.GetInt("scrap", this.scrap) + n;
		PlayerPrefs.SetInt("scrap", this.scrap);
	}

	public void set_data(int jaw, int punch, int bullet, int spell_1, int spell_2)
	{
		this.stat_jaw = jaw;
		this.stat_punch = punch;
		this.stat_bullet = bullet;
		this.stat_spell_1 = spell_1;
		this.stat_spell_2 = spell_2;
		PlayerPrefs.SetInt("upgrade", 1);
		this.SaveData();
	}

	public void levelComplete()
	{
		// Saved before the scene change starts.
		this.level++;
		this.SaveData();
		this.ChangeScreen(EScreen.Map);
	}

	public void ChekExtraRewards()
	{
		// The kills are zeroed, so a second call adds nothing.
		this.newScrap += this.extraKills;
		this.extraKills = 0;
	}

	public void SetAccessory(int id)
	{
		this.accessoryType = id;
		// id must be 30 to 33; id 32 reads row 2, giving hp 5, defence 5 and punch 3. Nothing is
		// saved here.
		this.accessoryHp = this.accessoryBonus[id - 30, 0];
		this.accessoryDef = this.accessoryBonus[id - 30, 1];
		this.accessoryPunch = this.accessoryBonus[id - 30, 2];
	}

	public void PickAccessory(int id)
	{
		// Stored as "catalog" plus the id, e.g. "catalog31"; CheckCatalog reads that key, and an
		// unset key reads 0, so false.
		PlayerPrefs.SetInt("catalog" + id, 1);
		this.accessoryLevel = 1;
		this.SaveData();
	}

	public bool CheckCatalog(int id)
	{
		return PlayerPrefs.GetInt("catalog" + id) == 1;
	}

	/// <summary>
	/// Banks the experience of the enemies killed in this battle.
	/// </summary>
	public void GetExpa()
	{
		foreach (EnemyBase enemyBase in this.enemyArr)
		{
			// Counts each enemy at or below zero hp; exp is stored only by the next SaveData.
			if (enemyBase.curHp <= 0f)
			{
				this.exp += enemyBase.exp;
			}
		}
	}

	public float findPlayerDis(Transform t)
	{
		return Vector3.Distance(this.player.transform.position, t.position);
	}

	public void DamageNumber(float n, Transform t)
	{
		GameObject number = UnityEngine.Object.Instantiate<GameObject>(this.damageNumber, t.position, Quaternion.identity);
		// The prefab must carry a TextMeshProUGUI; Mathf.Round sends halves to even, so 2.5 shows
		// "2" and 3.5 shows "4".
		number.GetComponent<TextMeshProUGUI>().text = Mathf.Round(n).ToString();
		UnityEngine.Object.Destroy(number, 1f);
	}

	public void Explosion(float x, float y, PooledObjectType type, float scale, float a, float b, int c, float d)
	{
		// Effect placed at (x, y, 0) and scaled evenly.
		this.pool.Instantiate_FX(type, new Vector3(x, y, 0f)).transform.localScale = new Vector3(scale, scale, scale);
	}

	public void Explosion_Boss_Del_y(float x, float y, PooledObjectType type, int id)
	{
		this.pool.Instantiate_FX(type, new Vector3(x, y, 0f));
	}

	public void GlobalDelay()
	{
	}

	public float GetBullet(bool isSpell, int power)
	{
		return power;
	}

	/// <summary>
	/// Reads a decimal number's digits as hexadecimal: 12 gives 18.
	/// </summary>
	public int DecToHex(int n)
	{
		return Convert.ToInt32(n.ToString(), 16);
	}

	/// <summary>
	/// Column col of the label's row in the localization table; a label with no row keeps its text.
	/// </summary>
	public string GetLocalization(GameObject ob, int col)
	{
		string[] row;
		if (!this.localization.TryGetValue(ob.name, out row))
		{
			// A label with no row must carry a legacy Text component.
			return ob.GetComponent<Text>().text;
		}
		// Columns follow the table: English, Russian, German, Spanish, so col runs 0 to 3.
		return row[col];
	}

	public int indexToSkill(int index)
	{
		return index;
	}

	private void Sync(bool save)
	{
		// Listing a field here is all it takes to persist it; on load, each current value is the
		// default for its key.
		GameManager.Int(save, "level", ref this.level);
		GameManager.Int(save, "newItemId", ref this.newItemId);
		GameManager.Int(save, "curStage", ref this.curStage);
		GameManager.Int(save, "curLevel", ref this.curLevel);
		GameManager.Int(save, "curMap", ref this.curMap);
		GameManager.Int(save, "stat_jaw", ref this.stat_jaw);
		GameManager.Int(save, "stat_punch", ref this.stat_punch);
		GameManager.Int(save, "stat_bullet", ref this.stat_bullet);
		GameManager.Int(save, "stat_speed", ref this.stat_speed);
		GameManager.Int(save, "stat_spell_1", ref this.stat_spell_1);
		GameManager.Int(save, "stat_spell_2", ref this.stat_spell_2);
		GameManager.Int(save, "helmet_id", ref this.helmet_id);
		GameManager.Int(save, "armor_id", ref this.armor_id);
		GameManager.Int(save, "weapon_id", ref this.weapon_id);
		GameManager.Int(save, "hp", ref this.hp);
		GameManager.Int(save, "defence", ref this.defence);
		GameManager.Int(save, "curWeaponLevel", ref this.curWeaponLevel);
		GameManager.Int(save, "accessoryHp", ref this.accessoryHp);
		GameManager.Int(save, "accessoryDef", ref this.accessoryDef);
		GameManager.Int(save, "accessoryPunch", ref this.accessoryPunch);
		GameManager.Int(save, "accessoryType", ref this.accessoryType);
		GameManager.Int(save, "accessoryLevel", ref this.accessoryLevel);
		GameManager.Int(save, "isRadar", ref this.isRadar);
		GameManager.Int(save, "exp", ref this.exp);
		GameManager.Float(save, "soundVolume", ref this.soundVolume);
		GameManager.Float(save, "musVolume", ref this.musVolume);
		GameManager.Float(save, "levelHp", ref this.levelHp);
		GameManager.Float(save, "levelDef", ref this.levelDef);
		// One key per element, the index appended: helmetArr0 to helmetArr20.
		GameManager.Ints(save, "helmetArr", this.helmetArr);
		GameManager.Ints(save, "armorArr", this.armorArr);
		GameManager.Ints(save, "weaponArr", this.weaponArr);
		GameManager.Ints(save, "spell_levels_arr", this.spell_levels_arr);
		for (int i = 0; i < this.loot_boxesArr.GetLength(0); i++)
		{
			for (int j = 0; j < this.loot_boxesArr.GetLength(1); j++)
			{
				// Keys run from loot_0_0 to loot_0_37.
				GameManager.Int(save, "loot_" + i + "_" + j, ref this.loot_boxesArr[i, j]);
			}
		}
	}

	private static void Int(bool save, string key, ref int value)
	{
		if (save)
		{
			PlayerPrefs.SetInt(key, value);
			return;
		}
		// A missing key leaves the value unchanged.
		value = PlayerPrefs.GetInt(key, value);
	}

	private static void Float(bool save, string key, ref float value)
	{
		if (save)
		{
			PlayerPrefs.SetFloat(key, value);
			return;
		}
		value = PlayerPrefs.GetFloat(key, value);
	}

	private static void Ints(bool save, string key, int[] values)
	{
		for (int i = 0; i < values.Length; i++)
		{
			GameManager.Int(save, key + i, ref values[i]);
		}
	}

	/// <summary>
	/// Set in Awake; the screen scripts reach the manager through it.
	/// </summary>
	public static GameManager instance;

	public SoundManager SM;

	public LevelManager LM;

	public GameCanvas gameCanvas;

	public string sceenName;

	public string oldName;

	public string language;

	public float soundVolume;

	public float musVolume;

	public string saveLabel;

	public ObjectPooler pool;

	public string state;

	public string localstate;

	public bool isTouch;

	public bool isMusicChenged;

	public float camPosX;

	public float enPos;

	public float enHeight;

	public Player player;

	public List<EnemyBase> enemyArr;

	public int curStage;

	public int curLevel;

	public int curMap;

	public int stat_bullet;

	public int stat_punch;

	public int stat_jaw;

	public int stat_speed;

	public int stat_spell_1;

	public int stat_spell_2;

	public int box;

	public int scrap;

	public int newScrap;

	public int kills;

	public int helmet_id;

	public int armor_id;

	public int weapon_id;

	public int[] helmetArr;

	public int[] armorArr;

	public int[] weaponArr;

	public float[] weapon_delay_arr;

	public int[] weapon_damages_arr;

	public int[] spell_levels_arr;

	public List<int[]> lootFromBattle;

	public int[] bite_power;

	public int[] punch_power;

	public int[] hp_power;

	public int[] spell_pricess;

	public int[] dpm;

	public int extraKills;

	public int isRadar;

	public int numAds;

	public bool isFromBattle;

	public Dictionary<int, Dictionary<string, int>> EnStat;

	public int[,] loot_boxesArr;

	public DataMaster dataMaster;

	public ResManager res = new ResManager();

	public LevelInfo[] levels;

	public string[] states;

	public GameState gameState;

	public int level;

	public int newItemId;

	public int ability_ID;

	public int temp_score;

	public bool isMain;

	public bool main_start;

	public bool isPlayGame;

	public int pause;

	public bool isStore;

	public bool isBossLine;

	public int hp;

	public int defence;

	public int curWeaponLevel;

	public float levelHp;

	public float levelDef;

	public float defAdd;

	public float atackMulti;

	public float curMaxHp_UpGrade_1;

	public int accessoryHp;

	public int accessoryDef;

	public int accessoryPunch;

	public int accessoryType;

	public int accessoryLevel;

	/// <summary>
	/// Hp, defence and punch bonus of the accessories 30 to 33, one row each.
	/// </summary>
	private int[,] accessoryBonus = new int[,]
	{
		{ 10, 5, 1 },
		{ 5, 10, 1 },
		{ 5, 5, 3 },
		{ 15, 0, 0 }
	};

	public int exp;

	public bool[] isHaveSubWeapon;

	public float[] bossPower;

	public Transform panel_enemy;

	public GameObject garpunMask;

	public GameObject damageNumber;

	private Dictionary<string, string[]> localization;
}
