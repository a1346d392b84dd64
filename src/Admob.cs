using GoogleMobileAds.Api;
using UnityEngine;

public class Admob : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	/// <summary>
	/// Static, so all Admob components share this single reference.
	/// </summary>
	public static Admob instance;

	private InterstitialAd interstitialAd;
}
