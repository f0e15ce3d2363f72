using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using RENNOTIA.Client;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.HanselGretel;
using UnityEngine;
using Xunit;

namespace RENNOTIA.Tests
{
    public class HydraTests : TestHost
    {
        /// <summary>
        /// BettyBoop's slot as its bundle's prefab makes it, loaded, with credits to bet.
        /// </summary>
        static BettyBoopSlotGame OpenBettyBoop(PhantomMathModel math = null)
        {
            EngineLoop.Reset();
            var slot = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("BettyBoop"));
            var game = slot.GetComponent<BettyBoopSlotGame>();
            game.mathModel = math ?? game.mathModel;
            Assert.True(EngineLoop.RunUntil(() => game.bDoneLoadingAssets, 300));
            game.m_iCredits = 100000;
            return game;
        }

        static void SpinTo(HydraReelSlotGame game, params int[] stops)
        {
            var set = game.pListReelSets.At(game.m_bDoingFreeSpins ? 1 : 0);
            set.CheatAllReels(stops.Select(s => new[] { s }).ToArray());
            set.SetReelsToCheat();
            game.DoSpin();
            Assert.Equal((GameStates.SPINNING_REELS, RenderStates.REELS_SPINNING), (game.m_eGameState, game.m_eRenderState));
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS, 3000));
        }

        /// <summary>
        /// From the lobby into BettyBoop (game 33, which opens at level 58): bets' experience on the
        /// server, the unlock popup, the tile's download, then the tile opens the slot; a spin from
        /// the bottom bar on forced stops pays its line into the credits and the server has it.
        /// </summary>
        [Fact]
        public void BettyBoopOpensFromItsLobbyTileAndSpinsFromTheBottomBar()
        {
            var client = OpenLobby();
            string salt = (string)JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "GameData.json")))["request_key_salt"];
            int id = client.Records.Player.ID;
            for (int spins = 0; spins < 17; spins++)
            {
                string key = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(salt + id + 1000000 + 1000000 + spins)));
                Server.Answer("/spin/" + id + "/1", new JObject { ["creditsBet"] = 1000000, ["creditsWon"] = 1000000, ["lineBet"] = 100, ["key"] = key }.ToString());
            }
            Click("T3_33");
            Click("SlotUnlockIcon(Clone)");
            Click("SlotUnlockConfirmButton");
            Assert.True(EngineLoop.RunUntil(() => !client.GameListService.gameListClient[33].IsSlotLocked.Value, 300));
            Click("SlotUnlockKeepPlayingButton");
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("SlotUnlockPopup") == null, 300));
            EngineLoop.Run(30);
            Click("T3_33");
            Assert.True(EngineLoop.RunUntil(() => SGSlotGameDefinitions.Instance[33].IsCached, 600));
            EngineLoop.Run(30);
            Click("T3_33");
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("SlotUIBotBar") != null, 600));
            var game = GameObject.Find("BettyBoop").GetComponent<BettyBoopSlotGame>();

            long credits = game.m_iCredits, bet = client.Slots.Interface.TotalBet;
            var set = game.pListReelSets.At(0);
            set.CheatAllReels(new[] { 34, 20, 26, 19, 20 }.Select(s => new[] { s }).ToArray());
            set.SetReelsToCheat();
            Click("SpinButton");
            Assert.True(EngineLoop.RunUntil(() => !client.Slots.Interface.IsSpinning, 600));
            Assert.Equal(credits - bet + 150 * game.m_iBetPerLine, game.m_iCredits);
            Assert.Equal(game.m_iCredits, client.Records.Player.Credits);
        }

        [Fact]
        public void ABettyBoopSpinOnForcedStopsPaysItsLine()
        {
            var game = OpenBettyBoop();
            // Line 19 (rows 3, 1, 3, 1, 3) shows 3, 3, wild, wild, 5: four 3s, 150 a credit bet per line.
            SpinTo(game, 34, 20, 26, 19, 20);
            Assert.Equal(new[] { 9, 3, 10, 0, 7 }, Enumerable.Range(0, 5).Select(r => game.pListReelSets.At(0).GetSymbolImageIndex(r, 1)));
            Assert.Equal(100000 - 25 + 150, game.m_iCredits);
            Assert.Equal(150, game.m_iWinAmount);
        }

        [Fact]
        public void AHanselGretelSpinOnForcedStopsPaysItsLine()
        {
            EngineLoop.Reset();
            var game = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("HanselGretel"))).GetComponent<HanselGretelSlotGame>();
            Assert.True(EngineLoop.RunUntil(() => game.bDoneLoadingAssets, 300));
            game.m_iCredits = 100000;
            // The top row shows four of Hansel's red drops (8), 20 a credit bet per line; the line on
            // rows 3, 3, 2, 3, 3 three of Gretel's (10), 10.
            SpinTo(game, 0, 1, 0, 1, 5);
            Assert.Equal(new[] { 8, 8, 8, 8, 14 }, Enumerable.Range(0, 5).Select(r => game.pListReelSets.At(0).GetSymbolImageIndex(r, 1)));
            Assert.Equal(100000 - 25 + 30, game.m_iCredits);
        }

        static BettyBoop96Percent LoadMath()
        {
            EngineLoop.Reset();
            var math = new BettyBoop96Percent();
            math.SetMathLoader(new MathLoader(Resources.Load<TextAsset>("BettyBoop96MathData").text));
            math.InitMathVars();
            return math;
        }

        [Fact]
        public void ThreeFreeSpinSymbolsPlayFifteenFreeSpinsOnTheFreeSpinReelSet()
        {
            var game = OpenBettyBoop();
            HydraReelSlotGame.bInstaSpinsEnabled = true;
            try
            {
                HydraReelSet main = game.pListReelSets.At(0), free = game.pListReelSets.At(1);
                int freeSpins = 0;
                bool onFreeSet = true;
                SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, e =>
                {
                    freeSpins += game.m_bDoingFreeSpins ? 1 : 0;
                    onFreeSet &= !game.m_bDoingFreeSpins || (free.GetIsActive() && !main.GetIsActive());
                });
                // Free-spin symbols (12) on reels 1 to 3; the seed's free spins draw no retrigger.
                UnityEngine.Random.InitState(1);
                SpinTo(game, 32, 23, 39, 8, 16);
                Assert.Equal(15, freeSpins);
                Assert.True(onFreeSet);
                Assert.True(main.GetIsActive() && !free.GetIsActive());
                Assert.False(game.m_bDoingFreeSpins);
                // The trigger's pays and the free spins' go to the credits when they end.
                Assert.True(game.m_i64FreeSpinWinAmount > 0);
                Assert.Equal(100000 - 25 + game.m_i64FreeSpinWinAmount, game.m_iCredits);
            }
            finally
            {
                HydraReelSlotGame.bInstaSpinsEnabled = false;
            }
        }

        /// <summary>
        /// BettyBoop's math with all the wheel's weight on wedge 7 (10 times the Cheers credits).
        /// </summary>
        class WheelOnWedgeSeven : BettyBoop96Percent
        {
            public override void InitWeightTables()
            {
                base.InitWeightTables();
                pwtWheelStops = new PhantomWeightTable();
                pwtWheelStops.Add(7, 1);
            }
        }

        [Fact]
        public void FiveWheelSymbolsSpinTheWheelToTheMathsStopAndPayItsMultipleOfTheCheersCredits()
        {
            var game = OpenBettyBoop(new WheelOnWedgeSeven());
            HydraReelSlotGame.bInstaSpinsEnabled = true;
            try
            {
                int bonuses = 0;
                SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, e => bonuses++);
                // Five wheel symbols (11) and no line: 50 Cheers credits, times 10 on wedge 7.
                SpinTo(game, 37, 37, 43, 35, 42);
                Assert.Equal(2, bonuses);
                Assert.Equal(100000 - 25 + 500, game.m_iCredits);
                Assert.Equal(500, game.m_iWinAmount);
            }
            finally
            {
                HydraReelSlotGame.bInstaSpinsEnabled = false;
            }
        }

        [Fact]
        public void MathLoaderReadsBettyBoopsStripsPaysWheelAndFreeSpins()
        {
            var math = LoadMath();
            Assert.Equal(5, math.GetReelProbsForSet(0).Length);
            Assert.Equal(5, math.GetReelProbsForSet(1).Length);
            Assert.Equal(24, math.GetWheelValues(false).Length);
            Assert.Equal(math.GetWheelValues(false)[3] * 2, math.GetWheelValues(true)[3]);
            Assert.Equal(10, math.GetNumberOfInitialFreeSpins(3));
            var pays = Enumerable.Range(0, PhantomMathModel.MAX_SYMBOL_COUNT).Select(i => new int[6]).ToArray();
            math.InitSymbolPays(pays);
            Assert.Equal(new[] { 0, 5, 100, 500, 2000, 0 }, pays[1]);
        }

        [Fact]
        public void WheelStopsAreDrawnByTheCheersWeights()
        {
            var math = LoadMath();
            var counts = new int[24];
            for (int i = 0; i < 20000; i++)
            {
                counts[math.GetWheelStop()]++;
            }
            // Stop 21 weighs 1500 of 10000, stop 16 only 30.
            Assert.Equal(21, System.Array.IndexOf(counts, counts.Max()));
            Assert.InRange(counts[21], 2700, 3300);
            Assert.InRange(counts[16], 20, 100);
        }

        /// <summary>
        /// Reels whose three visible rows are the strips given (stop 0), symbols 0 (wild), 1, 3, 7
        /// paying by count, and 12 a bonus symbol that wilds do not stand in for.
        /// </summary>
        static HydraReelSet ReelSet(params int[][] strips)
        {
            var symbols = new HydraSymbol[13];
            for (int i = 0; i < symbols.Length; i++)
            {
                symbols[i] = new HydraSymbol(i, null, 0.1f, 0.1f);
            }
            symbols[0].SetSymbolPay(new[] { 0, 10, 250, 2500, 10000 });
            symbols[1].SetSymbolPay(new[] { 0, 5, 100, 500, 2000 });
            symbols[3].SetSymbolPay(new[] { 0, 0, 40, 150, 750 });
            symbols[7].SetSymbolPay(new[] { 0, 0, 10, 40, 150 });
            symbols[0].SetWildBehavior(true, true);
            symbols[12].SetWildBehavior(false, false);
            var set = new HydraReelSet();
            set.AttachPaylineShapes(new PaylineConfiguration_25Lines_BettyBoop().GetPaylineShapes());
            set.AttachPaylineColors(new PhantomColor[0]);
            set.SetBetPerLine(2);
            set.SetPaylinesBetCount(3);
            for (int i = 0; i < strips.Length; i++)
            {
                set.Add(new HydraSlotReel(i, symbols, strips[i], 3, new PhantomRect(0.1f * i, 0f, 0.1f, 0.3f)));
            }
            set.Init();
            return set;
        }

        [Fact]
        public void LineWinsCountWildsWhereTheyPayMostAndNotForBonusSymbols()
        {
            // Rows 1, 2, 3 of each reel (top to bottom); line 1 is the middle row, 2 the top, 3 the bottom.
            var set = ReelSet(
                new[] { 0, 3, 0, 5 },
                new[] { 0, 0, 12, 5 },
                new[] { 0, 3, 7, 5 },
                new[] { 1, 3, 7, 5 },
                new[] { 2, 7, 7, 5 });
            set.EvaluatePaylines();
            var lines = set.GetCurrentWinningLines();
            // Middle: 3, wild, 3, 3 = four 3s (150). Top: wild, wild, wild, 1 = four 1s (500), more
            // than three wilds alone (250). Bottom: wild, then a bonus symbol: the wild alone pays 0.
            Assert.Equal(new[] { 0, 1 }, lines.Select(l => l.paylineIndex).ToArray());
            Assert.Equal(new[] { 300L, 1000L }, lines.Select(l => l.creditsWon).ToArray());
            Assert.Equal(new[] { 3, 1 }, lines.Select(l => l.GetWinningSymbol().GetIndex()).ToArray());
            Assert.Equal(4, lines[1].symbolsOfInterest.Size());
        }
    }
}
