using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ScreenLoader : MonoBehaviour
{
	private void Start()
	{
		this.GM = GameManager.instance;
		base.StartCoroutine(this.load_data());
	}

	/// <summary>
	/// One preloader a frame, the slider filling a fifth each, then the first screen.
	/// </summary>
	private IEnumerator load_data()
	{
		Action[] steps = new Action[] { this.GM.Preloader_1, this.GM.Preloader_2, this.GM.Preloader_3, this.GM.Preloader_4, this.GM.Preloader_5 };
		for (int i = 0; i < steps.Length; i++)
		{
			steps[i]();
			this.t = (float)(i + 1) / steps.Length;
			this.slider.value = this.t;
			yield return null;
		}
		this.GM.TransitionToScene(this.firstScreenName, 0.5f, true);
	}

	/// <summary>
	/// SerializeField lets the Inspector set this private slider without making it public.
	/// </summary>
	[SerializeField]
	private Slider slider;

	private GameManager GM;

	public string firstScreenName;

	private float t;
}
