using TMPro;
using UnityEngine;

public class ScreenReset : MonoBehaviour
{
	public void Init()
	{
	}

	public void Close()
	{
	}

	public void Touch_Yes()
	{
	}

	public void Touch_No()
	{
	}

	public void Translate()
	{
	}

	private GameManager GM;

	/// <summary>
	/// Private flag that persists between calls on the same component.
	/// </summary>
	private bool isBlock;

	public TextMeshProUGUI attantionTxt;

	public TextMeshProUGUI textTxt;

	public TextMeshProUGUI yesTxt;

	public TextMeshProUGUI noTxt;
}
