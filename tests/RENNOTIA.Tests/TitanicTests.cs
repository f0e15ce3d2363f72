using System.Linq;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic;
using UnityEngine;
using Xunit;

namespace RENNOTIA.Tests
{
    public class TitanicTests : TestHost
    {
        /// <summary>
        /// Titanic's slot as its bundle's prefab makes it, loaded (with the math given, else its
        /// own), with credits to bet.
        /// </summary>
        static TitanicSlotGame OpenTitanic(PhantomMathModel math = null)
        {
            EngineLoop.Reset();
            var game = ((GameObject)Object.Instantiate(Resources.Load<GameObject>("Titanic"))).GetComponent<TitanicSlotGame>();
            game.mathModel = math ?? game.mathModel;
            Assert.True(EngineLoop.RunUntil(() => game.bDoneLoadingAssets, 300));
            game.m_iCredits = 100000;
            return game;
        }

        static void SpinTo(TitanicSlotGame game, params int[] stops)
        {
            var set = game.pListReelSets.At(0);
            set.CheatAllReels(stops.Select(s => new[] { s }).ToArray());
            set.SetReelsToCheat();
            game.DoSpin();
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS, 3000));
        }

        [Fact]
        public void ATitanicSpinOnForcedStopsPaysItsLine()
        {
            var game = OpenTitanic();
            // The top row shows five Roses (1), 500 a credit bet per line; the seed's draw gives no mystery feature.
            UnityEngine.Random.InitState(1);
            SpinTo(game, 0, 1, 2, 3, 4);
            Assert.Equal(new[] { 1, 1, 1, 1, 1 }, Enumerable.Range(0, 5).Select(r => game.pListReelSets.At(0).GetSymbolImageIndex(r, 1)));
            Assert.Equal(100000 - 25 + 500, game.m_iCredits);
        }

        /// <summary>
        /// Titanic's math whose every base spin draws the drawing pick'em, which drawing 1 wins.
        /// </summary>
        class DrawingPickemOnEverySpin : TitanicMathModel
        {
            public override void InitWeightTables()
            {
                base.InitWeightTables();
                pwtMysteryFeatures = new PhantomWeightTable();
                pwtMysteryFeatures.Add((int)MysteryFeatureType.DRAWING_PICKEM, 1);
                pwtDrawingWinner = new PhantomWeightTable();
                pwtDrawingWinner.Add(1, 1);
            }
        }

        [Fact]
        public void TheDrawingPickemsTappedTilesRevealUntilADrawingMatchesThreeTimesAndPayItsPrize()
        {
            EngineLoop.RealTime = false;
            var game = OpenTitanic(new DrawingPickemOnEverySpin());
            UnityEngine.Random.InitState(7);
            int bonuses = 0;
            SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, e => bonuses++);
            var set = game.pListReelSets.At(0);
            set.CheatAllReels(new[] { 0, 1, 2, 3, 4 }.Select(s => new[] { s }).ToArray());
            set.SetReelsToCheat();
            game.DoSpin();
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.DOING_BONUS, 3000));
            // A tile tapped at its place each time the last pick has been shown.
            for (int tile = 0; tile < 12 && game.m_eGameState == GameStates.DOING_BONUS; tile++)
            {
                EngineLoop.Run(60);
                Tap(0.26f + 0.15f * (tile % 4), 0.275f + 0.2f * (tile / 4));
            }
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS, 3000));
            // Drawing 1's prize is 25 a credit bet per line, paid with the line's 500.
            Assert.Equal(1, bonuses);
            Assert.Equal(100000 - 25 + 500 + 25, game.m_iCredits);
        }
    }
}
