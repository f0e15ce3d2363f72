/*
 * Exercises login against the local test server. StartClient runs a login with the given method
 * and returns the client, while Program.StartScene starts from the login screen, where a test
 * presses the guest button. Tests read Controller.Exception, or an SGAsyncRequestController's
 * IsDone and Exception, to see how a run ended, and the client's records to see what it loaded.
 * Stopping Server before a request makes that request end in SGServerTimeoutException.
 */
using System;
using RENNOTIA;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace RENNOTIA.Tests
{
    public class LoginTests : TestHost
    {
        [Fact]
        public void GuestLoginFromTheStartLoadsThePlayersRecords()
        {
            var client = StartClient(ConfigurationWithServer(), LoginMethod.Guest);

            // The controller's exception stays null when every step of the login run completed.
            Assert.Null(Controller.Exception);
            Assert.True(client.LoginService.IsLoggedIn);
            Assert.True(client.Records.Player.ID > 0);
            // A new guest's starting credits and level are the values checked here.
            Assert.Equal(1000000, client.Records.Player.Credits);
            Assert.Equal(1, client.Records.Player.Level.Value);
            // The slot list and lobby layout records must both have been filled by the login.
            Assert.NotEmpty(client.Records.SlotsServer.Value);
            Assert.NotEmpty(client.Records.GameLobbyLayout.Value.StandardSlotTrackLayout.SlotTrackPagesRecord);
        }

        [Fact]
        public void GuestButtonOnTheLoginScreenLogsInAndOpensTheLobby()
        {
            // The configuration goes in as a TextAsset, as the scene expects.
            Program.StartScene(new TextAsset(ConfigurationWithServer()), Program.StartRequests);
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("GuestButton") != null, 600));

            GameObject.Find("GuestButton").GetComponent<Button>().onClick.Invoke();
            // The client is read from the global singleton, since the scene creates it and the
            // test does not.
            var client = SGSingleton<SGGlobals>.Instance.GetClient<JPClient>();
            // The login screen gives way to the lobby.
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("Lobby") != null && GameObject.Find("LobbyLaunchLoader") == null, 600));
            Assert.True(client.LoginService.IsLoggedIn);
            Assert.True(client.Records.Player.ID > 0);
        }

        [Fact]
        public void GuestButtonAfterAFailedLoginRunsAgainWithoutTheOldError()
        {
            Program.StartScene(new TextAsset(ConfigurationWithServer()), Program.StartRequests);
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("GuestButton") != null, 600));
            // The server is stopped only after the login screen is up, so it is the guest request
            // that fails.
            Server.Stop();
            var guest = GameObject.Find("GuestLogin").GetComponent<SGAsyncRequestController>();
            GameObject.Find("GuestButton").GetComponent<Button>().onClick.Invoke();
            // The 3000-frame budget leaves room for the request's timeout to expire.
            Assert.True(EngineLoop.RunUntil(() => guest.IsDone, 3000));
            Assert.IsType<SGServerTimeoutException>(guest.Exception);

            // The next press takes the request's error in hand; the run reports none.
            GameObject.Find("GuestButton").GetComponent<Button>().onClick.Invoke();
            Assert.True(EngineLoop.RunUntil(() => guest.IsDone, 3000));
            Assert.Null(guest.Exception);
        }

        [Fact]
        public void LoginWithNoServerReachesTheErrorPath()
        {
            var configuration = ConfigurationWithServer();
            // With the server stopped before the client starts, the login fails at the very first
            // request.
            Server.Stop();
            var client = StartClient(configuration, LoginMethod.Guest);

            Assert.IsType<SGServerTimeoutException>(Controller.Exception);
            Assert.False(client.LoginService.IsLoggedIn);
            // A failed login leaves the player ID at its default of 0.
            Assert.Equal(0, client.Records.Player.ID);
        }

        [Fact]
        public void LogoutClearsTheRecordsAndReloginFindsTheSamePlayer()
        {
            var client = StartClient(ConfigurationWithServer(), LoginMethod.Guest);
            int id = client.Records.Player.ID;

            // Logout clears the records, so the ID drops back to 0.
            client.LoginService.Logout();
            Assert.False(client.LoginService.IsLoggedIn);
            Assert.Equal(0, client.Records.Player.ID);

            // Logging in again as a guest on the same device returns the earlier player's ID.
            Run(client, client.LoginService.DoLogin(Login(LoginMethod.Guest)));
            Assert.Equal(id, client.Records.Player.ID);
        }

        [Fact]
        public void EmailSetOnAGuestThenEmailLoginFindsThatPlayer()
        {
            var client = StartClient(ConfigurationWithServer(), LoginMethod.Guest);
            int id = client.Records.Player.ID;
            Exception error = null;
            // The email and password are set on the login service before CreateAccount reads them.
            client.LoginService.ProvidedEmail = "player@example.com";
            client.LoginService.ProvidedPassword = "secret";
            Run(client, client.LoginService.CreateAccount(e => error = e));
            Assert.Null(error);
            // After the account is created, the preferred method becomes Phantom, the method the
            // email login below uses.
            Assert.Equal(LoginMethod.Phantom, client.LoginService.PreferredLoginMethod);
            // The device keeps the password's hash, not the password.
            Assert.DoesNotContain("secret", client.LoginService.SavedPassword);

            // Changing the device identifier means the next login cannot find the player by
            // device, only by the saved email and password.
            SystemInfo.deviceUniqueIdentifier = "another-device";
            var login = Login(LoginMethod.Phantom);
            Run(client, client.LoginService.DoLogin(login));
            Assert.Null(login.Exception);
            Assert.Equal(id, client.Records.Player.ID);

            // The same email on another device's guest is refused with the server's reason.
            Run(client, client.LoginService.CreateAccount(e => error = e));
            // The server's error code is read through the exception's nested Error object.
            Assert.Equal(4, Assert.IsType<SGServerErrorException>(error).Error.Error);
        }

        [Fact]
        public void SavedSettingsAreTheSettingsLoaded()
        {
            var client = StartClient(ConfigurationWithServer(), LoginMethod.Guest);
            var settings = client.Records.PlayerSettings.Value;
            settings.SoundEnabled.Value = false;
            // DoSave sends the settings to the server, and Run waits for it to finish.
            Run(client, settings.DoSave(null, client));

            settings.SoundEnabled.Value = true;
            // Reloading from the server overwrites the local true with the saved false.
            Run(client, ((IJPServerService)client.Server).DoSend<JPServerResponse>(new JPPlayerSettingLoadServerRequest(client.Records.Player.ID), null, null, null, null));
            Assert.False(client.Records.PlayerSettings.Value.SoundEnabled.Value);
        }

        /// <summary>
        /// A shorthand for the host's LoginRequest, giving a login event whose Exception can be
        /// checked after the run.
        /// </summary>
        private static IJPLoginEvent Login(LoginMethod method)
        {
            return LoginRequest(method);
        }
    }
}
