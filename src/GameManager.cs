using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void Init_vars()
	{
	}

	public void NewMessage(string txt)
	{
	}

	public void Preloader_1()
	{
	}

	public void Preloader_2()
	{
	}

	public void Preloader_3()
	{
	}

	public void Preloader_4()
	{
	}

	public void Preloader_5()
	{
	}

	public void Init_Data()
	{
	}

	public void Reset_Data()
	{
	}

	public void SaveData()
	{
	}

	public void LoadData()
	{
	}

	/// <summary>
	/// isMusicChenge defaults to true, so callers that leave it out take the music-change path.
	/// </summary>
	public void TransitionToScene(string txt, float time, bool isMusicChenge = true)
	{
	}

	public void LoadScene()
	{
	}

	public void SceneComplete()
	{
	}

	public void BuySuccess()
	{
	}

	public void BuyError()
	{
	}

	/// <summary>
	/// Static field, so every scene reaches one shared manager through it, and assigning it again
	/// replaces the earlier reference.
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

	/// <summary>
	/// Each entry is its own int array, so entries may differ in length.
	/// </summary>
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

	/// <summary>
	/// Nested dictionaries keyed first by int, then by string; reading a missing key with the
	/// indexer throws KeyNotFoundException at either level.
	/// </summary>
	public Dictionary<int, Dictionary<string, int>> EnStat;

	/// <summary>
	/// Rectangular array: every row has the same number of columns, unlike the jagged entries of
	/// lootFromBattle.
	/// </summary>
	public int[,] loot_boxesArr;
}
