/*
 * Fills the credits panel with English or Russian labels and opens a store page; Init shows the
 * panel and translates it, Close hides it.
 */
using TMPro;
using UnityEngine;

public class ScreenCredits : MonoBehaviour
{
	public void Init()
	{
		this.GM = GameManager.instance;
		base.gameObject.SetActive(true);
		this.Translate();
	}

	public void Close()
	{
		base.gameObject.SetActive(false);
	}

	public void Open_Rate()
	{
		// Same page as Open_GooglePlay.
		Application.OpenURL("market://details?id=com.examplestudio.toomba");
	}

	public void Open_More()
	{
	}

	public void Open_private()
	{
	}

	public void Open_GooglePlay()
	{
		Application.OpenURL("market://details?id=com.examplestudio.toomba");
	}

	public void Translate()
	{
		// A stored language above 0 gives English; with no stored key the value reads 0, so
		// Russian is shown.
		if (PlayerPrefs.GetInt("language") > 0)
		{
			this.gameTxt.text = "GAME";
			this.privateTxt.text = "PRIVACY POLICY";
			this.rateTxt.text = "RATE US";
			this.moreTxt.text = "MORE GAMES";
			return;
		}
		this.gameTxt.text = "ИГРА";
		this.privateTxt.text = "ПОЛИТИКА КОНФИДЕНЦИАЛЬНОСТИ";
		this.rateTxt.text = "ОЦЕНИТЬ";
		this.moreTxt.text = "ЕЩЁ ИГРЫ";
	}

	private GameManager GM;

	public TextMeshProUGUI gameTxt;

	public TextMeshProUGUI privateTxt;

	public TextMeshProUGUI rateTxt;

	public TextMeshProUGUI moreTxt;
}
