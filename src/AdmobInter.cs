using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Loads an interstitial ad when its scene starts; ShowInterstitial shows it once it has loaded.
/// </summary>
public class AdmobInter : MonoBehaviour
{
    private string adUnitId = "ca-app-pub-3940256099942544/1033173712"; // Google's sample interstitial unit
    private InterstitialAd interstitial;

    void Start()
    {
        interstitial = new InterstitialAd(adUnitId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded()) {
            interstitial.Show();
        }
    }
}
