using UnityEngine;

public partial class LevelManager
{
	/// <summary>
	/// The mirror of Continue: shows the dark back and the pause screen and stops time.
	/// </summary>
	public void Pause()
	{
		this.isPauseAvaliable = true;
		this.back.transform.localScale = new Vector3(1f, 1f, 1f);
		this.pauseScreen.transform.localScale = new Vector3(1f, 1f, 1f);
		this.pauseScreen.Init();
		Time.timeScale = 0f;
	}

	/// <summary>
	/// Stores the level's loot in its row of the loot table, two columns a slot as Init_Loot reads
	/// them back.
	/// </summary>
	public void SaveLoot(int id, int[] arr)
	{
		PlayerPrefs.SetInt("SAVE_LOOT" + id, id);
		for (int i = 0; i < this.arrType.Length; i++)
		{
			this.GM.loot_boxesArr[id, 2 * i + 2 + this.arrType[i]] = arr[i];
		}
		PlayerPrefs.SetInt("MAX_LOOT_LEVEL", this.GM.curStage);
	}

	public void Shake(float a)
	{
		this.isShake = true;
		this.ampletuda = a;
	}

	/// <summary>
	/// Drops the level's box and adds it to the saved boxes that the map shows.
	/// </summary>
	public void GetBox()
	{
		this.boxPrefab.SetActive(true);
		this.boxPrefab.GetComponent<Box>().Init(this.pos.y, "Background", 0, this.level_id);
		PlayerPrefs.SetInt("box", PlayerPrefs.GetInt("box") + 1);
	}

	public virtual void SelectMap()
	{
		this.backGround.Init(this.GM.curMap);
	}

	public virtual void InitProgressLine()
	{
		this.curCreateId = 0;
		this.maxCreateId = this.maxEn * this.maxNumStage;
		this.progress.Init(this.state);
	}

	/// <summary>
	/// A cleared wave starts the next stage; past the last one the level ends in the report.
	/// </summary>
	public virtual void NextStage()
	{
		this.GM.curStage++;
		if (this.GM.curStage > this.maxNumStage)
		{
			this.Results();
			return;
		}
		if (this.GM.curStage == this.maxNumStage)
		{
			this.Show_Warning();
		}
		this.prefabsArr[1].GetComponent<Batial>().Init();
	}

	public virtual void InitKills()
	{
		this.GM.kills = 0;
		this.kills.SetActive(false);
	}

	public virtual void UpdateKills(int n)
	{
		this.curEn = n;
	}

	[HideInInspector]
	public int maxNumStage;
}
