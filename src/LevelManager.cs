/*
 * Sets up and runs one level of play. Awake reads the current map and wave from the GameManager
 * singleton, sizes the per-enemy arrays and configures the Batial on prefab slot 1. Start then
 * calls GenerationLevel, which resets the stage, allocates the loot arrays and fills 18 loot slots
 * through Init_Loot before starting the Batial. Init_Loot either rolls new loot ids and saves
 * them, or restores them from GameManager.loot_boxesArr using a row index kept in PlayerPrefs.
 * Pause, continue and results show or hide screens through localScale and set Time.timeScale.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class LevelManager : MonoBehaviour
{
	private void Awake()
	{
		this.pos = new Vector3(-3f, 0f, -0.5f);
		this.GM = GameManager.instance;
		// Screens are shown at scale 1 and hidden at scale 0 rather than deactivated, so their
		// scripts keep running.
		this.back.transform.localScale = new Vector3(1f, 1f, 1f);
		this.pauseScreen.transform.localScale = new Vector3(0f, 0f, 1f);
		this.reportScreen.transform.localScale = new Vector3(0f, 0f, 1f);
		GameManager instance = GameManager.instance;
		// maxEn is the entry count of the current wave, and lineArr and distanceArr get one slot
		// per entry.
		this.maxEn = instance.levels[instance.curMap].wave[instance.curLevel].Length;
		this.lineArr = new int[this.maxEn];
		this.distanceArr = new int[this.maxEn];
		this.levelArr = new List<int>();
		for (int i = 0; i < GameManager.instance.levels[GameManager.instance.curMap].characters.Length; i++)
		{
			this.levelArr.Add(GameManager.instance.levels[GameManager.instance.curMap].characters[i]);
		}
		// For a wave of 10 entries, maxCount becomes 9.
		this.prefabsArr[1].GetComponent<Batial>().maxCount = instance.levels[instance.curMap].wave[instance.curLevel].Length - 1;
		this.prefabsArr[1].GetComponent<Batial>().speedX = instance.levels[instance.curMap].enemySpeed;
	}

	private void Start()
	{
		this.GenerationLevel();
	}

	public void Init_Loot()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so curStage 1 takes the roll branch when
		// MAX_LOOT_LEVEL was never stored.
		if (this.GM.curStage > PlayerPrefs.GetInt("MAX_LOOT_LEVEL") || !PlayerPrefs.HasKey("SAVE_LOOT" + this.level_id))
		{
			bool isFilled = true;
			int i = 0;
			// The loop writes indexes 0 to 17, so levels needs at least 18 entries and arrType
			// needs 18 slots, which GenerationLevel allocates.
			this.loot_arr = new int[GameManager.instance.levels.Length];
			while (i < 18)
			{
				// Each slot is filled with a chance of loot_chance percent; a slot left unfilled
				// keeps 0 in loot_arr.
				if (UnityEngine.Random.Range(0, 100) < this.loot_chance)
				{
					isFilled = true;
				}
				else
				{
					isFilled = false;
				}
				if (isFilled)
				{
					int lootType = UnityEngine.Random.Range(0, GameManager.instance.levels.Length);
					bool isRepeated = true;
					while (isRepeated)
					{
						// Type 0 is chosen with a chance of loot_chance + 20 percent, and type 1
						// otherwise.
						if (UnityEngine.Random.Range(0, 100) < this.loot_chance + 20)
						{
							lootType = 0;
						}
						else
						{
							lootType = 1;
						}
						this.arrType[i] = lootType;
						if (lootType == 1)
						{
							// Range(0, 100) <= 70 accepts 71 of 100 values, so type 1 draws from
							// 34 to levels.Length - 1 in 71 percent of rolls and from level_id + 1
							// to 33 otherwise, since the int maximum is exclusive.
							if (UnityEngine.Random.Range(0, 100) <= 70)
							{
								this.loot_arr[i] = UnityEngine.Random.Range(34, GameManager.instance.levels.Length);
							}
							else
							{
								this.loot_arr[i] = UnityEngine.Random.Range(this.level_id + 1, 34);
							}
						}
						else
						{
							this.loot_arr[i] = UnityEngine.Random.Range(this.level_id + 1, GameManager.instance.levels.Length);
						}
						// Type and id are re-rolled until the id matches no earlier slot, so a
						// rolled set holds no duplicate ids.
						int repeats = 0;
						for (int j = 0; j < i; j++)
						{
							if (this.loot_arr[i] == this.loot_arr[j])
							{
								repeats++;
							}
						}
						if (repeats <= 0)
						{
							isRepeated = false;
						}
					}
					// Slot i drives prefabsArr[i + 2], because index 1 holds the Batial.
					this.prefabsArr[i + 2].GetComponent<Loot>().level_id = this.loot_arr[i];
				}
				i++;
			}
			// Range(0, 2) adds 0 or 1, so this fires when curStage equals MAX_LOOT_LEVEL + 1, or
			// MAX_LOOT_LEVEL itself on a lucky roll.
			if (this.GM.curStage + UnityEngine.Random.Range(0, 2) == PlayerPrefs.GetInt("MAX_LOOT_LEVEL") + 1)
			{
				bool isRepeated = true;
				int lootId = this.loot_arr[4];
				int candidate;
				while (isRepeated)
				{
					candidate = UnityEngine.Random.Range(34, GameManager.instance.levels.Length);
					int repeats = 0;
					// Only the first maxCreateId entries are checked for a repeat.
					for (int k = 0; k < this.maxCreateId; k++)
					{
						if (candidate == this.loot_arr[k])
						{
							repeats++;
						}
					}
					if (repeats <= 0)
					{
						isRepeated = false;
						lootId = candidate;
					}
				}
				this.prefabsArr[19].GetComponent<Loot>().level_id = lootId;
				this.loot_arr[17] = lootId;
				this.arrType[17] = 1;
			}
			this.SaveLoot(this.level_id, this.loot_arr);
			// This roll and the one below are independent, so on stage 1 neither, one or both of
			// slots 16 and 17 get an id from 0 to 33 for which CheckCatalog is false.
			if (this.GM.curStage == 1 && UnityEngine.Random.Range(0, 2) == 1)
			{
				bool isOwned = true;
				int lootId = UnityEngine.Random.Range(0, 34);
				while (isOwned)
				{
					lootId = UnityEngine.Random.Range(0, 34);
					if (!this.GM.CheckCatalog(lootId))
					{
						isOwned = false;
					}
				}
				this.prefabsArr[19].GetComponent<Loot>().level_id = lootId;
				this.loot_arr[17] = lootId;
				this.arrType[17] = 1;
				this.SaveLoot(this.level_id, this.loot_arr);
			}
			if (GameManager.instance.curStage == 1 && UnityEngine.Random.Range(0, 2) == 0)
			{
				bool isOwned = true;
				int lootId = UnityEngine.Random.Range(0, 34);
				while (isOwned)
				{
					lootId = UnityEngine.Random.Range(0, 34);
					if (!this.GM.CheckCatalog(lootId))
					{
						isOwned = false;
					}
				}
				this.loot_arr[16] = lootId;
				this.prefabsArr[18].GetComponent<Loot>().level_id = lootId;
				this.arrType[16] = 1;
			}
		}
		else
		{
			// Slot l reads column 2*l+2 for type 0 or 2*l+3 for type 1, so slot 0 uses columns 2
			// and 3 and slot 17 uses columns 36 and 37, in the row saved under SAVE_LOOT plus
			// level_id.
			for (int l = 0; l < 18; l++)
			{
				if (this.arrType[l] == 0)
				{
					this.loot_arr[l] = GameManager.instance.loot_boxesArr[PlayerPrefs.GetInt("SAVE_LOOT" + this.level_id), 2 * l + 2];
				}
				else
				{
					this.loot_arr[l] = GameManager.instance.loot_boxesArr[PlayerPrefs.GetInt("SAVE_LOOT" + this.level_id), 2 * l + 3];
				}
				this.prefabsArr[l + 2].GetComponent<Loot>().level_id = this.loot_arr[l];
				this.prefabsArr[l + 2].GetComponent<Loot>().type = this.arrType[l];
				this.prefabsArr[l + 2].GetComponent<Loot>().start = false;
			}
		}
		// The last two prefabs take slots 16 and 17 again, with any special loot rolled above.
		this.prefabsArr[18].GetComponent<Loot>().level_id = this.loot_arr[16];
		this.prefabsArr[18].GetComponent<Loot>().type = this.arrType[16];
		this.prefabsArr[18].GetComponent<Loot>().start = false;
		this.prefabsArr[19].GetComponent<Loot>().level_id = this.loot_arr[17];
		this.prefabsArr[19].GetComponent<Loot>().type = this.arrType[17];
		this.prefabsArr[19].GetComponent<Loot>().start = false;
	}

	public void Quit()
	{
		// Time.timeScale carries across scene loads, so it is reset after Results has set it to 0.
		SceneManager.LoadScene("Menu");
		Time.timeScale = 1f;
	}

	public void Continue()
	{
		// Hides the pause screen and its backdrop, saves, and resumes time.
		this.isPauseAvaliable = false;
		GameManager.instance.SaveData();
		this.back.transform.localScale = new Vector3(0f, 0f, 1f);
		this.pauseScreen.transform.localScale = new Vector3(0f, 0f, 1f);
		Time.timeScale = 1f;
	}

	public void Results()
	{
		this.isResult = true;
		this.reportScreen.transform.localScale = new Vector3(1f, 1f, 1f);
		// Time stops only after the report is initialised and experience is granted and saved.
		this.reportScreen.Init(this.isExrtra);
		this.GM.GetExpa();
		GameManager.instance.SaveData();
		Time.timeScale = 0f;
	}

	private void Show_Warning()
	{
		this.boxPrefab.SetActive(false);
		this.chestPrefab.SetActive(false);
		this.warning.SetActive(true);
	}

	public void UpdateProgres()
	{
		// With 3 of 12 created, 100f / 12 * 3 gives 25; a maxCreateId of 0 yields Infinity or NaN
		// rather than an exception.
		this.progress.UpdateLine(100f / this.maxCreateId * this.curCreateId);
	}

	public void GenerationLevel()
	{
		this.state = GameManager.instance.states[GameManager.instance.curLevel];
		this.level_id = GameManager.instance.levels[GameManager.instance.curMap].mapGroup;
		this.maxNumStage = GameManager.instance.levels[GameManager.instance.curMap].maxStageNum;
		// curStage is set to 1 before Init_Loot, so its stage-1 branches apply on every fresh
		// level.
		GameManager.instance.curStage = 1;
		this.SelectMap();
		this.InitProgressLine();
		this.InitKills();
		// Both loot arrays must exist before Init_Loot writes into them.
		this.arrType = new int[18];
		this.loot_arr = new int[GameManager.instance.levels.Length];
		this.Init_Loot();
		// The Batial starts last, after Awake has set its maxCount and speedX.
		this.prefabsArr[1].GetComponent<Batial>().Init();
	}

	[HideInInspector]
	public GameManager GM;

	[HideInInspector]
	public string state;

	[HideInInspector]
	public int curWave;

	[HideInInspector]
	public int curLine;

	[HideInInspector]
	public int curNum;

	[HideInInspector]
	public int level_id;

	/// <summary>
	/// Index 1 holds the Batial, and indexes 2 to 19 hold the Loot objects for slots 0 to 17.
	/// </summary>
	public List<GameObject> prefabsArr = new List<GameObject>();

	[HideInInspector]
	public Vector3 pos;

	[HideInInspector]
	public Vector3 camPos;

	public ProgressBar progress;

	public GameObject warning;

	public GameObject bossHp;

	public GameObject boxPrefab;

	public GameObject chestPrefab;

	public GameObject back;

	public GameObject kills;

	public ScreenPause pauseScreen;

	[HideInInspector]
	public int[] loot_arr;

	/// <summary>
	/// Per-slot loot type, 0 or 1, which picks the loot_boxesArr column on restore.
	/// </summary>
	[HideInInspector]
	public int[] arrType;

	[HideInInspector]
	public bool isShake;

	[HideInInspector]
	public bool isFollow;

	[HideInInspector]
	public float ang;

	[HideInInspector]
	public float ampletuda;

	public ScreenReport reportScreen;

	[HideInInspector]
	public bool isPauseAvaliable;

	[HideInInspector]
	public List<int> levelArr;

	[HideInInspector]
	public int[] distanceArr;

	[HideInInspector]
	public int[] lineArr;

	[HideInInspector]
	public int curCreateId;

	[HideInInspector]
	public int maxCreateId;

	[HideInInspector]
	public int curEn;

	[HideInInspector]
	public int maxEn;

	[HideInInspector]
	public float posX;

	[HideInInspector]
	public bool isResult;

	[HideInInspector]
	public bool isExrtra;

	public BackGround backGround;

	[HideInInspector]
	public int enemyGroup;

	/// <summary>
	/// Percent chance used by the loot rolls in Init_Loot.
	/// </summary>
	private int loot_chance;

	public int[][] enData;
}
