using Facebook;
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
    
        [Fact]
        public void AFacebookPlayerGiftsAFriendWhoAcceptsTheGiftFromTheGiftsPopup()
        {
            FB.SignInForTest("2001", "1001");
            var client = StartClient(ConfigurationWithServer(), LoginMethod.Facebook);
            Assert.Null(Controller.Exception);
            int friend = client.Records.Player.ID;
            Assert.Equal("2001", client.Records.Player.FacebookId);

            client.LoginService.Logout();
            FB.SignInForTest("1001", "2001");
            SystemInfo.deviceUniqueIdentifier = "another-device";
            Run(client, client.LoginService.DoLogin(LoginRequest(LoginMethod.Facebook)));
            Assert.NotEqual(friend, client.Records.Player.ID);
            Assert.Equal("2001", Assert.Single(client.FacebookService.playingFriendsModel.friendData).id);
            client.FacebookService.GiftFriends(new[] { "2001" });
            Assert.True(EngineLoop.RunUntil(() => client.FacebookService.GetAlreadyGiftedIds().Contains("2001"), 300));
            EngineLoop.RunUntil(() => false, 30);

            client.LoginService.Logout();
            FB.SignInForTest("2001", "1001");
            Run(client, client.LoginService.DoLogin(LoginRequest(LoginMethod.Facebook)));
            Assert.Equal(friend, client.Records.Player.ID);
            Assert.Equal(1, client.FacebookService.GetGiftsToCollectCount());
            client.PopupManager.AddPopup(new JPPopupRequest("GiftsPopup", PopupPriority.Standard, JPPopupType.General));
            Click("CollectGiftButton");
            Assert.Equal(0, client.FacebookService.GetGiftsToCollectCount());
            Assert.Equal(1001000, client.Records.Player.Credits);
            FB.SignInForTest(null);
        }
    
        [Fact]
        public void ALoginOpensTheAnalyticsSessionWhoseEventsReachTheRecorderUntilLogout()
        {
            KontagentBinding.Events.Clear();
            var client = StartClient(ConfigurationWithServer(), LoginMethod.Guest);
            Assert.True(KontagentBinding.SessionStarted);
            Assert.Equal(client.Records.Player.ID.ToString(), KontagentBinding.SenderId);
            Assert.Equal("1", Assert.Single(KontagentBinding.Events, e => e.Key == "LoginLoginSuccess").Value["v"]);

            client.LoginService.Logout();
            Assert.False(KontagentBinding.SessionStarted);
        }
    }
}
