/*
 * Shows an app open ad at start if one is ready, then starts loading another, and shows one again
 * whenever the app returns to the foreground.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public void Start()
    {

        AppOpenAdManager.Instance.ShowAdIfAvailable();
        AppOpenAdManager.Instance.LoadAd();
        AppStateEventNotifier.AppStateChanged += OnAppStateChanged;
    }

    private void OnDestroy()
    {
        // Unsubscribing keeps the static event from calling into this destroyed object.
        AppStateEventNotifier.AppStateChanged -= OnAppStateChanged;
    }

    
    private void OnAppStateChanged(AppState state)
    {
        // Display the app open ad when the app is foregrounded.
        Debug.Log("App State is " + state);
        if (state == AppState.Foreground)
        {
            AppOpenAdManager.Instance.ShowAdIfAvailable();
        }
    }
}
