// Stand-in for the AppLovin ads plugin: no ad network here, so no ad loads unless a test makes a rewarded one ready (MakeRewardedAdReadyForTest); calls are logged.
using UnityEngine;

public static class AppLovin {
    public static string ListenerName { get; private set; }
    public static bool Initialized { get; private set; }
    public static string RewardedVideoUsername { get; private set; }
    public static bool AdShown { get; private set; }
    static long s_rewardReady;

    /// <summary>For tests only: the next rewarded ad is ready, and watching it approves this reward.</summary>
    public static void MakeRewardedAdReadyForTest(long reward) {
        s_rewardReady = reward;
    }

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
        return s_rewardReady > 0;
    }

    /// <summary>Plays the ready rewarded ad: the listener object hears the reward approved, then the ad hidden.</summary>
    public static void ShowRewardedInterstitial() {
        GameObject listener = ListenerName == null ? null : GameObject.Find(ListenerName);
        if (s_rewardReady <= 0 || listener == null) {
            Debug.Log("AppLovin: no rewarded ad to show");
            return;
        }
        long reward = s_rewardReady;
        s_rewardReady = 0;
        listener.SendMessage("onAppLovinEventReceived", "REWARDAPPROVEDINFO|" + reward + "|coins");
        listener.SendMessage("onAppLovinEventReceived", "HIDDENREWARDED");
    }
}
