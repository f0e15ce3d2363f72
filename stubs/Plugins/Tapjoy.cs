// Stand-in for the Tapjoy offer-wall plugin: no offer network here, so the wall opens with no offers; calls are logged.
using UnityEngine;

public static class TapjoyPlugin {
    public static string UserId { get; private set; }
    public static int WallsShown { get; private set; }

    public static void SetUserID(string userId) {
        UserId = userId;
    }

    public static void ShowOffers() {
        WallsShown++;
        Debug.Log("Tapjoy: offer wall for " + UserId + ": no offers here");
    }
}
