/*
 * Loads one interstitial ad in Start and shows it only once loading has finished; Awake exposes
 * the component through the static instance.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class Admob : MonoBehaviour
{
	private void Awake()
	{
		Admob.instance = this;
	}

	private void Start()
	{
		this.interstitialAd = new InterstitialAd("ca-app-pub-3940256099942544/1033173712");
		this.interstitialAd.LoadAd(new AdRequest());
	}

	public void ShowAd()
	{
		if (this.interstitialAd.IsLoaded())
		{
			this.interstitialAd.Show();
		}
	}

	public static Admob instance;

	private InterstitialAd interstitialAd;

	public static bool isCanShowAd;
}
