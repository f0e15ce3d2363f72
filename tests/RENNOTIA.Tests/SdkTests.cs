/*
 * Drives the client's third-party integrations (rewarded ads, the offer wall, Facebook gifting and
 * the analytics session) through the lobby's views and checks the results on the server-backed
 * player records. LobbyTestHost gives these tests a lobby with its first popups flushed and a
 * Click that lets frames run after each click. Each test starts its own client, and the gifting
 * test restarts it under two Facebook identities.
 */
using Facebook;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace RENNOTIA.Tests
{
    /// <summary>
    /// Starts the program as the host does and clicks through its views as a person would.
    /// </summary>
    public abstract class LobbyTestHost : TestHost
    {
        /// <summary>
        /// Hides TestHost.Click so that every click is followed by 30 frames, letting its effects
        /// run before the next click or assert.
        /// </summary>
        protected new static void Click(string name)
        {
            TestHost.Click(name);
            EngineLoop.Run(30);
        }

        /// <summary>
        /// Logs in from the login screen with that button; the popups of a new player's first lobby are flushed.
        /// </summary>
        protected static JPClient StartInLobby(string configuration, string loginButton = "GuestButton")
        {
            var client = OpenLobby(configuration, loginButton);
            EngineLoop.Run(10);
            client.PopupManager.FlushPopups();
            return client;
        }
    }

    public class SdkTests : LobbyTestHost
    {
        [Fact]
        public void TheFreeCoinsPopupsRewardedAdIsCreditedThroughTheServerOnlyWhenAnAdIsReady()
        {
            var client = StartInLobby(ConfigurationWithServer());
            Click("FreeCoinsButton");
            Click("TapjoyButton");
            // The Tapjoy button shows the offer wall once.
            Assert.Equal(1, TapjoyPlugin.WallsShown);
            Click("AppLovinButton");
            // With no rewarded ad ready, the AppLovin button leaves no Free Coins popup open and
            // the credits stay at the starting 1000000.
            Assert.Null(GameObject.Find("FreeCoinsCloseButton"));
            Assert.Equal(1000000, client.Records.Player.Credits);

            // Once a 500-credit ad is ready, the same button records the reward as pending and the
            // player's credits rise.
            AppLovin.MakeRewardedAdReadyForTest(500);
            Click("FreeCoinsButton");
            Click("AppLovinButton");
            Assert.Equal(500, client.AppLovinService.PendingReward);
            Assert.Equal(1001000, client.Records.Player.Credits);
        }

        [Fact]
        public void AFacebookPlayerGiftsAFriendWhoAcceptsTheGiftFromTheGiftsPopup()
        {
            string configuration = ConfigurationWithServer();
            // Signed in as Facebook user 2001 with 1001 as a friend; this player is the one who
            // later receives the gift.
            FB.SignInForTest("2001", "1001");
            var client = StartClient(configuration, LoginMethod.Facebook);
            Assert.Null(Controller.Exception);
            int friend = client.Records.Player.ID;
            Assert.Equal("2001", client.Records.Player.FacebookId);

            client.LoginService.Logout();
            FB.SignInForTest("1001", "2001");
            // A different device id, so logging in as 1001 makes a second player, whose only
            // playing friend is 2001.
            SystemInfo.deviceUniqueIdentifier = "another-device";
            Run(client, client.LoginService.DoLogin(LoginRequest(LoginMethod.Facebook)));
            Assert.NotEqual(friend, client.Records.Player.ID);
            Assert.Equal("2001", Assert.Single(client.FacebookService.playingFriendsModel.friendData).id);
            client.FacebookService.GiftFriends(new[] { "2001" });
            Assert.True(EngineLoop.RunUntil(() => client.FacebookService.GetAlreadyGiftedIds().Contains("2001"), 300));
            // The condition never holds, so this just runs 30 frames before the client stops.
            EngineLoop.RunUntil(() => false, 30);
            StopClient();

            FB.SignInForTest("2001", "1001");
            // Back on the first device as 2001, the login reaches the first player again.
            SystemInfo.deviceUniqueIdentifier = "test-device";
            client = StartInLobby(configuration, "FacebookButton");
            Assert.Equal(friend, client.Records.Player.ID);
            Click("AskFriendsButton");
            Click("CollectGiftButton");
            Assert.Equal(0, client.FacebookService.GetGiftsToCollectCount());
            Assert.Equal(1001000, client.Records.Player.Credits);
            FB.SignInForTest(null);
        }

        [Fact]
        public void ALoginOpensTheAnalyticsSessionWhoseEventsReachTheRecorderUntilLogout()
        {
            // Cleared so that the single-event assert sees only this login's events.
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
