using GoogleMobileAds.Api;
using UnityEngine;

public class ADS_M : MonoBehaviour
{
    InterstitialAd interstitial;
    // Start is called before the first frame update
    public void Start()
    {
        RequestInterstitial();
    }
    public void RequestInterstitial()
    {
#if UNITY_ANDROID
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
#elif UNITY_IPHONE
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
#else
        string adUnitId = "unexpected_platform";
#endif

        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        this.interstitial.LoadAd(request);
    }

    public void ShowAd()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            RequestInterstitial();
        }
    }
}
