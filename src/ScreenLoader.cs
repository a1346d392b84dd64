using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ScreenLoader : MonoBehaviour
{
	private void Start()
	{
	}

	private IEnumerator load_data()
	{
		return null;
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
