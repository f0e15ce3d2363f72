using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using RENNOTIA.Client;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.MonopolyCoolNights;
using UnityEngine;
using Xunit;

namespace RENNOTIA.Tests
{
    public class MonopolyCoolNightsTests : TestHost
    {
        /// <summary>
        /// MonopolyCoolNights' math with all the wheel's weight on one wedge and, if given, every
        /// Chance card the same prize.
        /// </summary>
        class WheelOn : MonopolyCoolNightsMathClass
        {
            readonly int wedge, chancePrize;

            public WheelOn(int wedge, int chancePrize = 0)
            {
                this.wedge = wedge;
                this.chancePrize = chancePrize;
            }

            public override void InitWeightTables()
            {
                pwtWheelStops = new PhantomWeightTable();
                pwtWheelStops.Add(wedge, 1);
            }

            public override PhantomArrayList<int> GetCommunityChestOrChancePrizeList(bool bChance, bool bHasDoneRespinWheel)
            {
                return new PhantomArrayList<int>(new[] { chancePrize, chancePrize, chancePrize });
            }
        }

        /// <summary>
        /// The slot as its bundle's view makes it, loaded, with credits to bet; its bonuses play
        /// at once (insta spins) when asked.
        /// </summary>
        static MonopolyCoolNightsSlotGame Open(MonopolyCoolNightsMathClass math = null, bool insta = false)
        {
            EngineLoop.Reset();
            HydraReelSlotGame.bInstaSpinsEnabled = insta;
            var game = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>("MonopolyCoolNights"))).GetComponent<MonopolyCoolNightsSlotGame>();
            game.mathModel = math ?? game.mathModel;
            Assert.True(EngineLoop.RunUntil(() => game.bDoneLoadingAssets, 300));
            game.m_iCredits = 100000;
            return game;
        }

        static void SpinTo(MonopolyCoolNightsSlotGame game, params int[] stops)
        {
            var set = game.pListReelSets.At(0);
            set.CheatAllReels(stops.Select(s => new[] { s }).ToArray());
            set.SetReelsToCheat();
            game.DoSpin();
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS, 3000));
        }

        public override void Dispose()
        {
            HydraReelSlotGame.bInstaSpinsEnabled = false;
            base.Dispose();
        }

        /// <summary>
        /// From the lobby into MonopolyCoolNights (game 36, which opens at level 62): bets'
        /// experience on the server, the unlock, the tile's download, then the tile opens the slot;
        /// a spin from the bottom bar on forced stops pays its line into the credits, and the server
        /// has it.
        /// </summary>
        [Fact]
        public void ItOpensFromItsLobbyTileAndASpinOnForcedStopsPaysItsLine()
        {
            var client = OpenLobby();
            string salt = (string)JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "GameData.json")))["request_key_salt"];
            int id = client.Records.Player.ID;
            for (int spins = 0; spins < 19; spins++)
            {
                string key = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(salt + id + 1000000 + 1000000 + spins)));
                Server.Answer("/spin/" + id + "/1", new JObject { ["creditsBet"] = 1000000, ["creditsWon"] = 1000000, ["lineBet"] = 100, ["key"] = key }.ToString());
            }
            Click("T3_36");
            Click("SlotUnlockIcon(Clone)");
            Click("SlotUnlockConfirmButton");
            Assert.True(EngineLoop.RunUntil(() => !client.GameListService.gameListClient[36].IsSlotLocked.Value, 300));
            Click("SlotUnlockKeepPlayingButton");
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("SlotUnlockPopup") == null, 300));
            EngineLoop.Run(30);
            Click("T3_36");
            Assert.True(EngineLoop.RunUntil(() => SGSlotGameDefinitions.Instance[36].IsCached, 600));
            EngineLoop.Run(30);
            Click("T3_36");
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("SlotUIBotBar") != null, 600));
            var game = GameObject.Find("MonopolyCoolNights").GetComponent<MonopolyCoolNightsSlotGame>();

            long credits = game.m_iCredits, bet = client.Slots.Interface.TotalBet;
            var set = game.pListReelSets.At(0);
            // Line 22 (rows 2, 1, 3, 1, 2) shows 2, 2, 2, wild, 2: five 2s, 100 a credit bet per line.
            set.CheatAllReels(new[] { 0, 0, 1, 19, 2 }.Select(s => new[] { s }).ToArray());
            set.SetReelsToCheat();
            Click("SpinButton");
            Assert.True(EngineLoop.RunUntil(() => !client.Slots.Interface.IsSpinning, 600));
            Assert.Equal(new[] { 2, 2, 2, 0, 2 }, new[] { 2, 1, 3, 1, 2 }.Select((row, reel) => set.GetSymbolImageIndex(reel, row)));
            Assert.Equal(credits - bet + 100 * game.m_iBetPerLine, game.m_iCredits);
            Assert.Equal(game.m_iCredits, client.Records.Player.Credits);
        }

        [Fact]
        public void ThreeBonusSymbolsSpinTheWheelAndPayItsMultipleOfTheMonopolyMoney()
        {
            var game = Open(new WheelOn(11), true);
            int bonuses = 0;
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, e => bonuses += ((SlotEventBonusStarted)e).bonusID == (int)HydraReelSlotGame.BONUS_ID.WHEEL_PICK_EM ? 1 : 0);
            // Three bonus symbols (10) on reels 3 to 5 and no line: 20 in Monopoly money, 25 times on wedge 11.
            SpinTo(game, 0, 0, 7, 7, 7);
            Assert.Equal(1, bonuses);
            Assert.Equal(100000 - 25 + 500, game.m_iCredits);
        }

        [Fact]
        public void TheWheelsChanceWedgePlaysTheChanceRoundAndPaysItsCardsMultiple()
        {
            // Wedge 2 is the Chance round; every card there multiplies the money by 20.
            var game = Open(new WheelOn(2, 20), true);
            SpinTo(game, 0, 0, 7, 7, 7);
            Assert.Equal(100000 - 25 + 400, game.m_iCredits);
        }

        [Fact]
        public void TheWheelsCancelOpensTheCashOutPanelWhichPaysFiveTimesTheMonopolyMoney()
        {
            var game = Open();
            var set = game.pListReelSets.At(0);
            set.CheatAllReels(new[] { 0, 0, 7, 7, 7 }.Select(s => new[] { s }).ToArray());
            set.SetReelsToCheat();
            game.DoSpin();
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.DOING_BONUS, 600));
            // The wheel's cancel button, once the wheel is shown, then the panel's take-the-win button.
            EngineLoop.Run(150);
            Tap(0.9f, 0.05f);
            EngineLoop.Run(30);
            Tap(0.525f, 0.85f);
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS, 600));
            Assert.Equal(100000 - 25 + 5 * 20, game.m_iCredits);
        }

        /// <summary>
        /// The second wheel, which wedge 6 of the first spins, has no cancel: a tap where the
        /// first wheel's was leaves it waiting for its spin.
        /// </summary>
        [Fact]
        public void TheSecondWheelHasNoCancel()
        {
            var game = Open(new WheelOn(6));
            var wheel = (MonopolyWheelBonus)typeof(MonopolyCoolNightsSlotGame).GetField("pWheelBonus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
            var set = game.pListReelSets.At(0);
            set.CheatAllReels(new[] { 0, 0, 7, 7, 7 }.Select(s => new[] { s }).ToArray());
            set.SetReelsToCheat();
            game.DoSpin();
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.DOING_BONUS, 600));
            // Mr Monopoly spins the wheel.
            EngineLoop.Run(150);
            Tap(0.2f, 0.8f);
            Assert.True(EngineLoop.RunUntil(() => !wheel.GetShouldUseBaseWheel() && wheel.iBonusSubstate == 0, 1500));
            EngineLoop.Run(150);
            Tap(0.9f, 0.05f);
            EngineLoop.Run(30);
            Assert.False(wheel.BonusShouldEndBecauseOfCancelButton());
        }
    }
}
