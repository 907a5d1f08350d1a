// Stand-in for the AdMob plugin's interstitial ad (AdmobVNTIS_Interstitial), not the plugin: there is
// no Android side, so loading and showing print what the ad does.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public bool isAdLoaded;

	public event System.Action OnAdOpened;

	public static AdmobVNTIS_Interstitial _get() => (AdmobVNTIS_Interstitial)FindObjectOfType(typeof(AdmobVNTIS_Interstitial));

	public static void _showInterstitialImmediately()
	{
		AdmobVNTIS_Interstitial ad = _get();
		ad.prepareInterstitial();
		ad.showInterstitial();
	}

	public void prepareInterstitial()
	{
		isAdLoaded = true;
		Debug.Log("interstitial loaded");
	}

	public void showInterstitial()
	{
		if (!isAdLoaded)
			return;
		isAdLoaded = false;
		Debug.Log("interstitial shown");
		OnAdOpened?.Invoke();
	}
}
