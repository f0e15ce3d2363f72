/*
 * Drives lobby features through the started client against a server whose data each test edits
 * with Data, waiting frame by frame with EngineLoop.RunUntil. It covers the daily bonus (one
 * collect, its shown total, and a reset from the QA tools), the timed bonus countdown, heartbeat
 * flags, the sneak peek's end, a tournament award, and the minimum-version gate on opening a slot.
 * Some requests go straight through IJPServerService.DoSend, whose last argument receives any
 * error.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using RENNOTIA;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace RENNOTIA.Tests
{
    /// <summary>
    /// The feature services through the started client and the game server stand-in.
    /// </summary>
    public class FeatureTests : TestHost
    {
        [Fact]
        public void NewPlayersLobbyShowsTheDailyBonusWhichCollectsOnce()
        {
            var client = OpenLobby(ConfigurationWithServer());
            Click("SpinButton");
            var bonus = client.Records.DailyBonusFeature.Value;
            // The expected credits are read before collecting: the balance plus the days amount
            // plus the spin's result from the SpinButton click.
            long expected = client.Records.Player.Credits + bonus.ConsecutiveDaysAmount + bonus.SpinResult;
            Click("DailyBonusCollectButton");
            Assert.True(EngineLoop.RunUntil(() => client.Records.Player.Credits == expected, 900));
            Assert.False(client.Records.DailyBonusFeature.Value.CanCollect);

            Exception error = null;
            // A second collect sent straight to the server fails: the error callback in the last
            // argument receives an SGServerErrorException, and the credits do not move.
            Run(client, ((IJPServerService)client.Server).DoSend<JPServerResponse>(new JPDailyBonusCollectRequest(client.Records.Player.ID), null, null, null, e => error = e));
            Assert.IsType<SGServerErrorException>(error);
            Assert.Equal(expected, client.Records.Player.Credits);
        }

        [Fact]
        public void QAToolsResetButtonLetsThePlayerCollectTheDailyBonusAgain()
        {
            var configuration = ConfigurationWithServer(Data(d => { d["can_cheat"]["enabled"] = true; d["settings"]["heartbeatSpeed"] = 1; d["settings"]["heartbeatMax"] = 1; }));
            // The heartbeat rate is lowered on both sides, in the server data above and here in
            // the client's MinimumHeartRate and MaximumHeartRate. Replace changes nothing unless
            // it finds the text exactly, so the configuration must keep that spacing.
            var client = OpenLobby(configuration.Replace("\"MinimumHeartRate\": 30, \"MaximumHeartRate\": 300", "\"MinimumHeartRate\": 1, \"MaximumHeartRate\": 1"));
            Click("SpinButton");
            var bonus = client.Records.DailyBonusFeature.Value;
            long amount = bonus.ConsecutiveDaysAmount + bonus.SpinResult, expected = client.Records.Player.Credits + amount;
            Click("DailyBonusCollectButton");
            Assert.True(EngineLoop.RunUntil(() => client.Records.Player.Credits == expected, 900));

            // F8 is held for one frame and then released to open the QA tools, which can_cheat in
            // the server data allows.
            Input.SetKey(KeyCode.F8, true);
            EngineLoop.Frame();
            Input.SetKey(KeyCode.F8, false);
            Click("ResetDailyBonusButton");
            // The next heartbeat's features let the player collect again.
            Assert.True(EngineLoop.RunUntil(() => client.Records.DailyBonusFeature.Value.CanCollect, 300));
            // This direct collect has no error callback and is expected to pay the same amount
            // again.
            Run(client, ((IJPServerService)client.Server).DoSend<JPServerResponse>(new JPDailyBonusCollectRequest(client.Records.Player.ID), null, null, null, null));
            Assert.Equal(expected + amount, client.Records.Player.Credits);
        }

        [Fact]
        public void DailyBonusCollectScreenShowsTheTotalThatItCollects()
        {
            var client = OpenLobby(ConfigurationWithServer());
            Click("SpinButton");
            var bonus = client.Records.DailyBonusFeature.Value;
            // A guest has no friends: the total is the days amount and the spin's result.
            string total = string.Format("{0:n0}", (bonus.ConsecutiveDaysAmount + bonus.SpinResult) / 100);
            // The null-conditional yields null until TotalCoins exists, so the wait keeps polling
            // instead of throwing.
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("TotalCoins")?.GetComponent<Text>().text == total, 900));
        }

        [Fact]
        public void TimedBonusCollectsOnlyWhenItsCountdownEnds()
        {
            var client = OpenLobby(ConfigurationWithServer(Data(d => d["timed_bonus"]["interval"] = 2)));
            long credits = client.Records.Player.Credits;
            Click("TimedBonusButton");
            Assert.True(EngineLoop.RunUntil(() => client.Records.Player.Credits == credits + 5000, 300));

            // Before its interval the button is counting down and a click sends nothing.
            Click("TimedBonusButton");
            Assert.Equal(credits + 5000, client.Records.Player.Credits);
            // These 45 frames carry the test past the interval of 2 set above, so the next click
            // pays another 5000.
            EngineLoop.Run(45);
            Click("TimedBonusButton");
            Assert.True(EngineLoop.RunUntil(() => client.Records.Player.Credits == credits + 10000, 300));
        }

        [Fact]
        public void HeartbeatSendsTheEnabledServerFlags()
        {
            var configuration = ConfigurationWithServer(Data(d => { d["settings"]["heartbeatSpeed"] = 1; d["settings"]["heartbeatMax"] = 1; }));
            var client = StartClient(configuration.Replace("\"MinimumHeartRate\": 30, \"MaximumHeartRate\": 300", "\"MinimumHeartRate\": 1, \"MaximumHeartRate\": 1"), LoginMethod.Guest);
            // This is the server's own record of the player, whose Flags the heartbeats fill.
            var player = Server.Player(client.Records.Player.ID);

            Assert.True(EngineLoop.RunUntil(() => player.Flags.Length > 0, 150));
            Assert.Contains("daily_bonus", player.Flags);
            Assert.Contains("timed_bonus_config", player.Flags);
        }

        [Fact]
        public void SneakPeekCountsDownToItsEnd()
        {
            // 0.002 hours is 7.2 seconds, so after 10 frames the remaining seconds are expected
            // between 1 and 7.
            var client = OpenLobby(ConfigurationWithServer(Data(d => d["promo"]["hours"] = 0.002)));
            EngineLoop.Run(10);
            client.PopupManager.FlushPopups();
            bool ended = false;
            // The receiver is added before the promo ends so SneakPeekEndedEvent cannot be missed.
            client.Add<SneakPeekEndedEvent>(e => ended = true);
            var promo = client.SneakPeekFeatureService;
            Assert.True(promo.IsPromoActive());
            Assert.InRange(promo.GetPlayerPromoSecondsRemaining(), 1, 7);

            Assert.True(EngineLoop.RunUntil(() => ended, 300));
            Assert.Equal(0, promo.GetPlayerPromoSecondsRemaining());
            // In the lobby its end comes as a drawer.
            Assert.Contains(client.PopupManager.PopupQueue, p => p.PopupName == "DrawerPopup");
            // Once it has slid in and out, its clip's last event closes it.
            Assert.True(EngineLoop.RunUntil(() => !client.PopupManager.PopupQueue.Exists(p => p.PopupName == "DrawerPopup"), 400));
        }

        [Fact]
        public void FinishedTournamentShowsItsAwardWhichCollects()
        {
            // 0.05 minutes is 3 seconds, so the tournament is over by the info request below.
            var client = OpenLobby(ConfigurationWithServer(Data(d => d["tournament"]["minutes"] = 0.05)));
            var server = (IJPServerService)client.Server;
            int id = client.Records.Player.ID;
            EngineLoop.Run(10);
            client.PopupManager.FlushPopups();
            // A spin, as the slot engine sends it, scores in the running tournament.
            Run(client, server.DoSend<JPSpinResponse>(new JPSpinRequest(id, 1, 100, 500, 100, 0), null, null, null, null));
            EngineLoop.Run(100);
            // The info request fetches the finished tournament's result; after it, AwardPending is
            // true and the prize payout is in the records.
            Run(client, server.DoSend<JPServerResponse>(new JPTournamentInfoRequest(id), null, null, null, null));

            Assert.True(client.TournamentService.TournamentData.AwardPending());
            long credits = client.Records.Player.Credits, payout = client.Records.TournamentFeatureData.Value.PrizePayout;
            Click("TournamentAwardCollectButton");
            // Credits are compared only after the panel is gone, once the collect has gone
            // through.
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("TournamentAwardPanel") == null, 300));
            Assert.Equal(credits + payout, client.Records.Player.Credits);
        }

        [Fact]
        public void ClientBelowTheMinimumVersionGetsTheForceUpdatePopupInsteadOfTheSlot()
        {
            var client = OpenLobby(ConfigurationWithServer(Data(d => d["minimum_version"] = 2)));
            EngineLoop.Run(10);
            client.PopupManager.FlushPopups();
            // The first click on the tile downloads the slot's bundle; only the click after it is
            // cached tries to open the slot.
            Click("T3_1");
            Assert.True(EngineLoop.RunUntil(() => SGSlotGameDefinitions.Instance[1].IsCached, 600));
            Click("T3_1");

            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("ForceUpdatePopup") != null, 300));
            Assert.False(client.Slots.IsPlayingSlot);
        }
    }
}
