using System.Linq;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.HanselGretel;
using RENNOTIA.Foundation.Slot.Hydra.SpinStreak.Progressive;
using UnityEngine;
using Xunit;

namespace RENNOTIA.Tests
{
    public class HydraEngineTests : TestHost
    {
        static void SpinTo(HydraReelSlotGame game, params int[] stops)
        {
            var set = game.pListReelSets.At(0);
            set.CheatAllReels(stops.Select(s => new[] { s }).ToArray());
            set.SetReelsToCheat();
            game.DoSpin();
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS, 3000));
        }

        /// <summary>
        /// A morphing wild put on HanselGretel's strip under the top row of reel 5 shows there for
        /// its spins (the game's insta spins count them down), then the strip's symbol is back.
        /// </summary>
        [Fact]
        public void AMorphingWildOnHanselGretelsStripStandsInForItsSpinsThenIsGone()
        {
            EngineLoop.Reset();
            var game = ((GameObject)Object.Instantiate(Resources.Load<GameObject>("HanselGretel"))).GetComponent<HanselGretelSlotGame>();
            Assert.True(EngineLoop.RunUntil(() => game.bDoneLoadingAssets, 300));
            game.m_iCredits = 100000;
            var reel = (HydraMorphingSymbolSlotReel)game.pListReelSets.At(0).GetReel(4);
            reel.GetMorphingReelStrip()[5] = new HydraMorphingSymbol(new[] { HanselGretelSymbols.WILD, HanselGretelSymbols.WILD });
            HydraReelSlotGame.bInstaSpinsEnabled = true;
            try
            {
                // The top row's four red drops (8) and the wild make five (100) instead of four (20);
                // the line on rows 3, 3, 2, 3, 3 pays its 10 both times.
                SpinTo(game, 0, 1, 0, 1, 5);
                Assert.Equal(new[] { 8, 8, 8, 8, 0 }, Enumerable.Range(0, 5).Select(r => game.pListReelSets.At(0).GetSymbolImageIndex(r, 1)));
                Assert.Equal(1, reel.GetMorphingSymbolOnRow(1).GetRemainingSpinCount());
                Assert.Equal(100000 - 25 + 110, game.m_iCredits);
                SpinTo(game, 0, 1, 0, 1, 5);
                Assert.Null(reel.GetMorphingReelStrip()[5]);
                Assert.Equal(14, game.pListReelSets.At(0).GetSymbolImageIndex(4, 1));
                Assert.Equal(100000 - 50 + 140, game.m_iCredits);
            }
            finally
            {
                HydraReelSlotGame.bInstaSpinsEnabled = false;
            }
        }

        /// <summary>
        /// The gift-box pick'em with insta spins picks a box for the player: every box holds prize 2
        /// (9 streaks), so a round started at 4 streaks pays 5, counted up one a step, and ends.
        /// </summary>
        [Fact]
        public void TheGiftBoxPickemPaysItsPickedBoxsStreaksAndEnds()
        {
            EngineLoop.Reset();
            var atlas = new Atlas();
            var assets = new HydraSpinStreakProgressiveAssetMap(atlas);
            var baseAssets = new HydraBaseAssetMap(atlas);
            assets.Load();
            baseAssets.Load();
            var pickem = new SpinStreakGiftBoxPickem(assets, baseAssets, new HydraSpinStreakProgressiveCelebrations(false), true);
            pickem.ImportGiftBoxPrizeValues(new PhantomArrayList<int>(Enumerable.Repeat(2, 10).ToArray()));
            pickem.InitBonus(4, 100000, 1);
            int dings = 0;
            for (int step = 0; step < 20 && !pickem.bShouldEndBonus; step++)
            {
                pickem.UpdateBonus();
                dings += pickem.bShouldAppendMeter ? 1 : 0;
                pickem.RenderBonus();
            }
            Assert.True(pickem.bShouldEndBonus);
            Assert.Equal(5, pickem.GetFinalPrizeValue());
            Assert.Equal(5, dings);
            pickem.OnDestroy();
        }
    }
}
