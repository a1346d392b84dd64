using TMPro;
using UnityEngine;

/// <summary>
/// GM is private and not serialized, so the Inspector never sets it; the four labels are public
/// TextMeshPro fields.
/// </summary>
public class ScreenCredits : MonoBehaviour
{
	public void Init()
	{
	}

	public void Close()
	{
	}

	public void Open_Rate()
	{
	}

	public void Open_More()
	{
	}

	public void Open_private()
	{
	}

	public void Open_GooglePlay()
	{
	}

	public void Translate()
	{
	}

	private GameManager GM;

	public TextMeshProUGUI gameTxt;

	public TextMeshProUGUI privateTxt;

	public TextMeshProUGUI rateTxt;

	public TextMeshProUGUI moreTxt;
}
