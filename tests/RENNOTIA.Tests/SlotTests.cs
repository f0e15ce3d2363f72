using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using RENNOTIA.Client;
using RENNOTIA.Client.JP;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.CrystalForest;
using UnityEngine;
using Xunit;

namespace RENNOTIA.Tests
{
    public class SlotTests : TestHost
    {
        JPClient client;
        CrystalForestSlotGame game;

        /// <summary>
        /// From the lobby into CrystalForest (game 5, free from level 1): the tile's download, then
        /// the tile opens the slot. The player is at level 2 first (a bet's experience on the
        /// server), so that the spins here level nobody up. A change given is made to the server's data.
        /// </summary>
        void OpenCrystalForest(Action<JObject> change = null)
        {
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "GameData.json")));
            string file = null;
            if (change != null)
            {
                change(data);
                File.WriteAllText(file = Path.Combine(Directory.CreateDirectory(EngineLoop.DataPath).FullName, "GameData.json"), data.ToString());
            }
            client = OpenLobby(ConfigurationWithServer(file));
            EngineLoop.Run(10);
            client.PopupManager.FlushPopups();
            EngineLoop.Run(5);
            string salt = (string)data["request_key_salt"];
            int id = client.Records.Player.ID;
            string key = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(salt + id + 5000 + 0 + 0)));
            Server.Answer("/spin/" + id + "/1", new JObject { ["creditsBet"] = 5000, ["creditsWon"] = 0, ["lineBet"] = 100, ["key"] = key }.ToString());
            Click("T3_5");
            Assert.True(EngineLoop.RunUntil(() => SGSlotGameDefinitions.Instance[5].IsCached, 600));
            EngineLoop.Run(30);
            Click("T3_5");
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("SlotUIBotBar") != null, 600));
            game = GameObject.Find("CrystalForest").GetComponent<CrystalForestSlotGame>();
        }

        /// <summary>
        /// Spins with the bottom bar on the given reel stops, until the spin is reported.
        /// </summary>
        void Spin(params int[] stops)
        {
            game.iCheatSymbols = stops;
            game.bShouldNextSpinBeCheat = true;
            Click("SpinButton");
            Assert.True(EngineLoop.RunUntil(() => !client.Slots.Interface.IsSpinning, 600));
        }

        /// <summary>
        /// Draws the free-spin trigger (one in 477 on a spin that won nothing) or not, once, as
        /// the reels of the next spin land.
        /// </summary>
        void DrawFreeSpins(bool trigger)
        {
            bool drawn = false;
            int seed = Enumerable.Range(0, 100000).First(s => { UnityEngine.Random.InitState(s); return UnityEngine.Random.Range(0, 477) == 0 == trigger; });
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_ENDED, e => { if (!drawn) UnityEngine.Random.InitState(seed); drawn = true; });
        }

        [Fact]
        public void ForcedStopsPayTheirLineIntoTheCreditsAndTheServerHasTheSpin()
        {
            OpenCrystalForest();
            long credits = game.m_iCredits, bet = client.Slots.Interface.TotalBet;
            Assert.Equal(100 * 25, bet);
            // Line 16 (rows 2,2,1,2,2) shows three frogs (5 times the bet per line).
            Spin(15, 70, 29, 22, 14);
            Assert.Equal(credits - bet + 500, game.m_iCredits);
            Assert.Equal(500, game.m_iWinAmount);
            Assert.Equal(game.m_iCredits, client.Records.Player.Credits);

            // A losing spin takes the bet only.
            DrawFreeSpins(false);
            Spin(13, 107, 71, 59, 6);
            Assert.Equal(credits - 2 * bet + 500, game.m_iCredits);
            Assert.Equal(0, game.m_iWinAmount);
            Assert.Equal(game.m_iCredits, client.Records.Player.Credits);

            // The game's own button (its key): max bet on every line, and the spin.
            game.iCheatSymbols = new[] { 15, 70, 29, 22, 14 };
            game.bShouldNextSpinBeCheat = true;
            Input.SetKey(KeyCode.Space, true);
            EngineLoop.Frame();
            Input.SetKey(KeyCode.Space, false);
            EngineLoop.Frame();
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS && !client.Slots.Interface.IsSpinning, 600));
            Assert.Equal(500 * 25, client.Slots.Interface.TotalBet);
            Assert.Equal(5 * 500, game.m_iWinAmount);
            Assert.Equal(client.Records.Player.Credits, game.m_iCredits);
        }

        [Fact]
        public void FreeSpinsPlayOnTheFreeSpinStripsAndPayTheirWinAfterwards()
        {
            OpenCrystalForest();
            long credits = game.m_iCredits, bet = client.Slots.Interface.TotalBet;
            int freeSpinsUpdates = 0;
            client.Slots.Interface.OnIsDoingFreeSpinsUpdated.AddListener(free => freeSpinsUpdates++);
            DrawFreeSpins(true);
            game.iCheatSymbols = new[] { 13, 107, 71, 59, 6 };
            game.bShouldNextSpinBeCheat = true;
            Click("SpinButton");
            Assert.True(EngineLoop.RunUntil(() => game.m_bDoingFreeSpins, 600));
            // Free-spin symbols (14 and up) on the free-spin strips.
            Assert.Equal(new[] { 16, 88, 88, 67, 36 }, game.slotReels.Select(r => r.GetNumberOfStops()));
            Assert.True(game.slotReels.All(r => r.iReelStrip.All(symbol => symbol >= 14)));

            Assert.True(EngineLoop.RunUntil(() => !client.Slots.Interface.IsSpinning, 6000));
            Assert.Equal(2, freeSpinsUpdates);
            Assert.Equal(new[] { 16, 110, 110, 60, 32 }, game.slotReels.Select(r => r.GetNumberOfStops()));
            Assert.Equal(credits - bet + game.m_i64FreeSpinWinAmount, game.m_iCredits);
            Assert.Equal(game.m_iCredits, client.Records.Player.Credits);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void HoldingTheSpinButtonAutoSpinsUntilAClickWhereTheServerEnablesIt(bool enabled)
        {
            OpenCrystalForest(data => data["autospins"]["enabled"] = enabled);
            UnityEngine.Random.InitState(3);
            int spins = 0;
            client.Slots.Interface.OnSpinEnded.AddListener(s => spins++);
            Program.Hold(GameObject.Find("SpinButton"), 70);
            Assert.Equal(enabled, client.Slots.Interface.IsAutoSpinning);
            Assert.True(EngineLoop.RunUntil(() => spins >= (enabled ? 2 : 1), 3000));
            if (enabled)
                Click("SpinButton");
            Assert.True(EngineLoop.RunUntil(() => !client.Slots.Interface.IsSpinning, 600));
            int played = spins;
            EngineLoop.Run(60);
            Assert.Equal(played, spins);
            // Disabled, the hold does nothing and its release's click spins once.
            Assert.True(enabled || played == 1);
            Assert.Equal(game.m_iCredits, client.Records.Player.Credits);
        }

        /// <summary>
        /// With the slot sounds off in the player's settings, the slot's own samples play muted;
        /// switched on, they play at full volume again.
        /// </summary>
        [Fact]
        public void TheSlotSoundSettingMutesTheSlotsSamplesUntilItIsSwitchedOn()
        {
            OpenCrystalForest(data => data["settings"]["enableSlotSound"] = false);
            // Line 16 shows three frogs: the win counts up, then its end sounds.
            Spin(15, 70, 29, 22, 14);
            var bangup = GameObject.Find("PhantomSample bangupEND").GetComponent<AudioSource>();
            Assert.Equal(0f, bangup.volume);
            client.Records.PlayerSettings.Value.SlotSoundEnabled.Value = true;
            Spin(15, 70, 29, 22, 14);
            Assert.Equal(1f, bangup.volume);
        }

        [Fact]
        public void BetsStayWithinThePlayersAmountsAndLinesStayAtAll()
        {
            OpenCrystalForest();
            var slot = client.Slots.Interface;
            Assert.True(slot.IsMinBet);
            for (int i = 0; i < 5; i++)
                Click("IncrementBetButton");
            Assert.True(slot.IsMaxBet);
            Assert.Equal(client.Records.Player.BetAmounts.Last() * 25, slot.TotalBet);
            for (int i = 0; i < 5; i++)
                Click("DecrementBetButton");
            Assert.Equal(100 * 25, slot.TotalBet);
            // CrystalForest always plays its 25 lines.
            game.DoBetOneLessPayline();
            Assert.Equal(25, game.m_iPaylinesBetCount);

            // Too few credits for the bet: no spin.
            bool refused = false;
            slot.OnInsufficentFunds.AddListener(s => refused = true);
            slot.InsertMoney(100);
            Click("SpinButton");
            Assert.True(refused);
            Assert.Equal(GameStates.PLACING_BETS, game.m_eGameState);
            Assert.Equal(100, game.m_iCredits);
        }

        [Fact]
        public void PaychartsAndTheSidebarOpenAndCloseAndCashingOutReturnsToTheLobby()
        {
            // A 4:3 screen, where the sidebar shows its tabs (wider ones keep it open without).
            Screen.width = 1024;
            Screen.height = 768;
            OpenCrystalForest();
            var bar = GameObject.Find("BotBar");
            Click("InfoButton");
            Assert.Equal(RenderStates.SHOWING_PAYCHARTS, game.m_eRenderState);
            Assert.False(bar.activeSelf);
            Click("PaychartNextButton");
            Assert.Equal(1, game.m_iCurrentPaychartIndex);
            Click("PaychartReturnButton");
            Assert.Equal(RenderStates.RUNNING, game.m_eRenderState);
            Assert.True(bar.activeSelf);

            // The sidebar holds the tournament's content; its tab opens and closes it.
            var sidebar = GameObject.Find("Sidebar").GetComponent<Animator>();
            Assert.NotNull(GameObject.Find("TournamentSidebarContent"));
            Click("TournamentSidebarTab");
            Assert.True(sidebar.GetBool("OpenSidebar"));
            Click("TournamentSidebarTab");
            Assert.False(sidebar.GetBool("OpenSidebar"));
            Screen.width = 1280;
            Screen.height = 720;

            client.Slots.Interface.CashOut();
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("Lobby") != null, 600));
            Assert.Null(GameObject.Find("CrystalForest"));
            Assert.False(client.Slots.IsPlayingSlot);
        }

        [Fact]
        public void WeightedDrawAndReelStops()
        {
            var table = new PhantomWeightTable();
            table.Add(7, 1);
            table.Add(8, 0);
            table.Add(9, 3);
            var draws = Enumerable.Range(0, 4000).Select(i => table.GetRandomID()).ToList();
            Assert.DoesNotContain(8, draws);
            Assert.InRange(draws.Count(d => d == 9), 2800, 3200);

            var reel = new SlotReel();
            reel.InitReelStrip(new[] { 1, 2, 3, 4, 5 }, 4);
            Assert.Equal(4, reel.GetNumberOfStops());
            reel.SpinReel(1000f, 500f, 3, ReelSpinDirections.FORWARDS);
            Assert.False(reel.Update(1200f));
            Assert.True(reel.IsSpinning());
            Assert.True(reel.Update(1500f));
            Assert.False(reel.IsSpinning());
            // The rows shown follow the stop round the strip.
            Assert.Equal(new[] { 4, 1, 2, 3 }, Enumerable.Range(0, 4).Select(reel.GetReelSymbol));
        }
    }
}
