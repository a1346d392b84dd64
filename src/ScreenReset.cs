/*
 * Asks before wiping all progress: Init clears the guard and translates the labels, Yes resets the
 * saved data and returns to the map, and No hides the panel.
 */
using TMPro;
using UnityEngine;

public class ScreenReset : MonoBehaviour
{
	public void Init()
	{
		this.GM = GameManager.instance;
		this.isBlock = false;
		this.Translate();
	}

	public void Close()
	{
		base.gameObject.SetActive(false);
	}

	public void Touch_Yes()
	{
		// Only the first tap resets; later taps do nothing until Init runs again.
		if (!this.isBlock)
		{
			this.isBlock = true;
			this.GM.Reset_Data();
			this.GM.ChangeScreen(EScreen.Map);
		}
	}

	public void Touch_No()
	{
		this.Close();
	}

	public void Translate()
	{
		if (PlayerPrefs.GetInt("language") > 0)
		{
			this.attantionTxt.text = "ATTENTION";
			this.textTxt.text = "ALL PROGRESS WILL BE LOST";
			this.yesTxt.text = "YES";
			this.noTxt.text = "NO";
			return;
		}
		this.attantionTxt.text = "ВНИМАНИЕ";
		this.textTxt.text = "ВЕСЬ ПРОГРЕСС БУДЕТ ПОТЕРЯН";
		this.yesTxt.text = "ДА";
		this.noTxt.text = "НЕТ";
	}

	private GameManager GM;

	private bool isBlock;

	public TextMeshProUGUI attantionTxt;

	public TextMeshProUGUI textTxt;

	public TextMeshProUGUI yesTxt;

	public TextMeshProUGUI noTxt;
}
