using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class GameCanvas : MonoBehaviour
{
	private void Awake()
	{
	}

	public void NewMessage(string txt)
	{
	}

	public void CloseMessage()
	{
	}

	public void Back_Emergence(float time)
	{
	}

	private void End()
	{
	}

	/// <summary>
	/// The message is a whole GameObject, so it can be shown or hidden at once, while txt_message
	/// holds its text.
	/// </summary>
	public Image back;

	public GameObject message;

	public TextMeshProUGUI txt_message;
}
