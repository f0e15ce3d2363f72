// Stand-in for the AppLovin ads plugin: no ad network here, so no ad ever loads; calls are logged.
using UnityEngine;

public static class AppLovin {
    public static string ListenerName { get; private set; }
    public static bool Initialized { get; private set; }
    public static string RewardedVideoUsername { get; private set; }
    public static bool AdShown { get; private set; }

    public static void SetUnityAdListener(string gameObjectName) {
        ListenerName = gameObjectName;
    }

    public static void InitializeSdk() {
        Initialized = true;
        Debug.Log("AppLovin: initialized, listener " + ListenerName);
    }

    public static void ShowAd(float x, float y) {
        AdShown = true;
        Debug.Log("AppLovin: banner at " + x + "," + y + " (nothing to show)");
    }

    public static void HideAd() {
        AdShown = false;
    }

    public static void SetAdPosition(float x, float y) {
        Debug.Log("AppLovin: banner position " + x + "," + y);
    }

    public static void SetAdWidth(int width) {
        Debug.Log("AppLovin: banner width " + width);
    }

    public static void PreloadInterstitial() {
        Debug.Log("AppLovin: no interstitial available");
    }

    public static bool HasPreloadedInterstitial() {
        return false;
    }

    public static void ShowInterstitial() {
        Debug.Log("AppLovin: no interstitial to show");
    }

    public static void SetRewardedVideoUsername(string userName) {
        RewardedVideoUsername = userName;
    }

    public static void LoadRewardedInterstitial() {
        Debug.Log("AppLovin: no rewarded ad available");
    }

    public static bool IsIncentInterstitialReady() {
        return false;
    }

    public static void ShowRewardedInterstitial() {
        Debug.Log("AppLovin: no rewarded ad to show");
    }
}
