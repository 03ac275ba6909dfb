using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Keeps one app-open ad for the whole app: LoadAd asks for it and ShowAdIfAvailable shows it, then asks for the next.
/// </summary>
public class AppOpenAdManager
{
    static AppOpenAdManager instance;

    AppOpenAd ad;

    public static AppOpenAdManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AppOpenAdManager();
            }
            return instance;
        }
    }

    public void LoadAd()
    {
#if UNITY_ANDROID
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
#elif UNITY_IPHONE
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
#else
        string adUnitId = "unexpected_platform";
#endif

        AdRequest request = new AdRequest.Builder().Build();
        // The ad is kept only once the plugin reports it loaded.
        AppOpenAd.LoadAd(adUnitId, ScreenOrientation.LandscapeLeft, request, (appOpenAd, error) =>
        {
            if (error != null)
            {
                Debug.Log("App open ad failed to load");
                return;
            }
            ad = appOpenAd;
        });
    }

    /// <summary>
    /// Shows the kept ad once and loads the next; does nothing when none is kept.
    /// </summary>
    public void ShowAdIfAvailable()
    {
        if (ad == null)
        {
            return;
        }
        ad.Show();
        ad = null;
        LoadAd();
    }
}
