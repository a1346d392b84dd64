using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class GameCanvas : MonoBehaviour
{
	private void Awake()
	{
		this.message.SetActive(false);
	}

	public void NewMessage(string txt)
	{
		this.txt_message.text = txt;
		this.message.SetActive(true);
	}

	public void CloseMessage()
	{
		this.message.SetActive(false);
	}

	/// <summary>
	/// The dark back starts opaque and fades away over time, then stops covering the screen.
	/// </summary>
	public void Back_Emergence(float time)
	{
		this.back.gameObject.SetActive(true);
		this.back.color = Color.black;
		DOTween.To(() => this.back.color, delegate(Color x)
		{
			this.back.color = x;
		}, new Color(0f, 0f, 0f, 0f), time);
		base.Invoke("End", time);
	}

	private void End()
	{
		this.back.gameObject.SetActive(false);
	}

	/// <summary>
	/// The message is a whole GameObject, so it can be shown or hidden at once, while txt_message
	/// holds its text.
	/// </summary>
	public Image back;

	public GameObject message;

	public TextMeshProUGUI txt_message;
}
