using System.Linq;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Egypt;
using RENNOTIA.Foundation.Slot.EyeOfTheDragon;
using RENNOTIA.Foundation.Slot.JadeElephant;
using RENNOTIA.Foundation.Slot.WildZone;
using UnityEngine;
using Xunit;

namespace RENNOTIA.Tests
{
    public class ClassicGamesTests : TestHost
    {
        /// <summary>
        /// The game's view (the game and its controller) brought up as the slot service does,
        /// loaded, with credits and bets per line of 1, 2 and 5.
        /// </summary>
        static G Open<G>(string view) where G : SlotGame
        {
            G game = ((GameObject)Object.Instantiate(Resources.Load(view, typeof(GameObject)))).GetComponent<G>();
            Assert.True(EngineLoop.RunUntil(() => game.bDoneLoadingAssets, 300));
            game.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
            game.m_iCredits = 100000;
            return game;
        }

        /// <summary>
        /// A spin on the given reel stops, to its end; what it won.
        /// </summary>
        static long Spin(SlotGame game, params int[] stops)
        {
            long credits = game.m_iCredits - game.GetTotalBetAmount();
            game.iCheatSymbols = stops;
            game.bShouldNextSpinBeCheat = true;
            game.FireAction(SlotActions.SPIN);
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS, 600));
            return game.m_iCredits - credits;
        }

        [Fact]
        public void AGameWithOnlyAControllerPaysThePlainestStripsOnItsLines()
        {
            EgyptSlotGame game = Open<EgyptSlotGame>("Egypt");
            Assert.Equal(25, game.GetTotalBetAmount());
            // Rows 1, 2 and 3 show symbols 1, 2 and 3 on every reel: lines 2, 1 and 3 pay five of them.
            Assert.Equal(500 + 300 + 200, Spin(game, 0, 0, 0, 0, 0));
            Assert.Equal(0, Spin(game, 0, 4, 0, 0, 0));
        }

        [Fact]
        public void JadeElephantLoadsItsBundlesAndPaysThePlainestStrips()
        {
            JadeElephantSlotGame game = Open<JadeElephantSlotGame>("JadeElephant");
            Assert.Equal(500 + 300 + 200, Spin(game, 0, 0, 0, 0, 0));
        }

        [Fact]
        public void EyeOfTheDragonPaysItsStripsRunsOnEachLine()
        {
            EyeOfTheDragonSlotGame game = Open<EyeOfTheDragonSlotGame>("EyeOfTheDragon");
            // The first three reels show the symbol of code 8 on every row, the fourth code 0:
            // three of a kind (20) on each of the 25 lines.
            Assert.Equal(25 * 20, Spin(game, 0, 22, 31, 29, 10));
        }

        [Fact]
        public void WildZoneStopsItsReelsByTheirWeightsAndPaysBarsAndWilds()
        {
            WildZoneSlotGame game = Open<WildZoneSlotGame>("WildZone");
            Assert.Equal(1, game.GetTotalBetAmount());
            // The middle row shows the strip's entry two stops on. Mixed bars pay the any-bar 5; a
            // wild among them doubles it; three wilds pay 3000, and 5000 a credit on the max bet.
            Assert.Equal(5, Spin(game, 20, 12, 16));
            Assert.Equal(10, Spin(game, 0, 12, 16));
            Assert.Equal(3000, Spin(game, 0, 8, 8));
            game.FireAction(SlotActions.BET_ONE_CREDIT);
            game.FireAction(SlotActions.BET_ONE_CREDIT);
            Assert.Equal(5 * 5000, Spin(game, 0, 8, 8));
            // Reel 1's entries 6 to 11 weigh 7 of its 70: they stop there 60 times in a hundred,
            // not 27 as even stops would.
            int weighted = 0;
            for (int i = 0; i < 1000; i++)
            {
                game.SetAllReelsToSpin();
                weighted += game.slotReels[0].iFinalReelStop >= 4 && game.slotReels[0].iFinalReelStop <= 9 ? 1 : 0;
            }
            Assert.InRange(weighted, 500, 700);
        }
    }
}
