using System.Linq;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold;
using RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD;
using UnityEngine;
using Xunit;

namespace RENNOTIA.Tests
{
    public class HydraMathTests : TestHost
    {
        /// <summary>
        /// The game as its bundle's view makes it (the client opens the same view), loaded, with
        /// credits to bet; it spins once on the stops given.
        /// </summary>
        static G OpenAndSpin<G>(string view, params int[] stops) where G : HydraReelSlotGame
        {
            EngineLoop.Reset();
            var game = ((GameObject)Object.Instantiate(Resources.Load<GameObject>(view))).GetComponent<G>();
            Assert.True(EngineLoop.RunUntil(() => game.bDoneLoadingAssets, 300));
            game.m_iCredits = 100000;
            var set = game.pListReelSets.At(0);
            set.CheatAllReels(stops.Select(s => new[] { s }).ToArray());
            set.SetReelsToCheat();
            game.DoSpin();
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS, 3000));
            return game;
        }

        [Fact]
        public void AGorillaChiefHDSpinOnForcedStopsPaysItsLines()
        {
            // Five reels of four rows, 8 lines: rows 1, 2, 3, 2, 1 show gorilla, gorilla, wild,
            // zebra (three gorillas, 50); rows 4, 3, 2, 3, 4 three fruits (5).
            var game = OpenAndSpin<GorillaChiefHDSlotGame>("GorillaChiefHD", 1, 11, 3, 0, 0);
            Assert.Equal(new[] { 1, 1, 0, 4, 10 }, new[] { (0, 1), (1, 2), (2, 3), (3, 2), (4, 1) }.Select(c => game.pListReelSets.At(0).GetSymbolImageIndex(c.Item1, c.Item2)));
            Assert.Equal(100000 - 8 + 55, game.m_iCredits);
        }

        [Fact]
        public void AGiantsGoldSpinOnForcedStopsPaysItsLines()
        {
            // The bottom row shows five mangos (100 a credit bet per line), the line on rows 3, 3,
            // 2, 3, 3 four mangos and a wild (100).
            var game = OpenAndSpin<GiantsGoldSlotGame>("GiantsGold", 0, 2, 4, 12, 2);
            Assert.Equal(new[] { 8, 8, 8, 8, 8 }, Enumerable.Range(0, 5).Select(r => game.pListReelSets.At(0).GetSymbolImageIndex(r, 3)));
            Assert.Equal(100000 - 25 + 200, game.m_iCredits);
        }
    }
}
