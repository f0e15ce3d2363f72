using RENNOTIA.Client;
using RENNOTIA.Client.JP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace RENNOTIA.Tests
{
    public class SdkTests : TestHost
    {
        private static void Click(string name)
        {
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find(name) != null, 300));
            GameObject.Find(name).GetComponent<Button>().onClick.Invoke();
            EngineLoop.RunUntil(() => false, 30);
        }

        [Fact]
        public void TheFreeCoinsPopupsRewardedAdIsCreditedThroughTheServerOnlyWhenAnAdIsReady()
        {
            var client = StartClient(ConfigurationWithServer(), LoginMethod.Guest);
            var popup = new JPPopupRequest("FreeCoinsPopup", PopupPriority.Standard, JPPopupType.General, false);
            client.PopupManager.AddPopup(popup);
            Click("TapjoyButton");
            Assert.Equal(1, TapjoyPlugin.WallsShown);
            Click("AppLovinButton");
            Assert.Equal(1000000, client.Records.Player.Credits);

            AppLovin.MakeRewardedAdReadyForTest(500);
            client.PopupManager.AddPopup(popup);
            Click("AppLovinButton");
            Assert.Equal(500, client.AppLovinService.PendingReward);
            Assert.Equal(1001000, client.Records.Player.Credits);
        }
    }
}
