using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.OMGKittens;
using UnityEngine;
using Xunit;

namespace RENNOTIA.Tests
{
    public class OMGKittensTests : TestHost
    {
        /// <summary>
        /// The game's view brought up as the slot service does, loaded, with credits.
        /// </summary>
        static OMGKittensSlotGame Open()
        {
            OMGKittensSlotGame game = ((GameObject)Object.Instantiate(Resources.Load("OMGKittens", typeof(GameObject)))).GetComponent<OMGKittensSlotGame>();
            Assert.True(EngineLoop.RunUntil(() => game.bDoneLoadingAssets, 300));
            game.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
            game.m_iCredits = 100000;
            return game;
        }

        /// <summary>
        /// A spin on the given stops of the reels and of the cat reels over them; what it won.
        /// </summary>
        static long Spin(OMGKittensSlotGame game, int[] stops, int[] catStops)
        {
            long credits = game.m_iCredits - game.GetTotalBetAmount();
            game.iCheatSymbols = stops;
            game.iCheatCatSymbols = catStops;
            game.bShouldNextSpinBeCheat = true;
            game.FireAction(SlotActions.SPIN);
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS, 600));
            return game.m_iCredits - credits;
        }

        /// <summary>
        /// The free spins' intro plays, then waits for a touch: the free spins start at a tap.
        /// </summary>
        static void TouchToStartTheFreeSpins(OMGKittensSlotGame game)
        {
            Assert.True(EngineLoop.RunUntil(() => game.GetCurrentBonusID() == OMGKittensSlotGame.SPECIAL_FS_ED_TRIGGER_FREESPINS, 600));
            Assert.False(EngineLoop.RunUntil(() => game.m_bDoingFreeSpins, 400));
            Input.SetMouseButton(0, true);
            EngineLoop.Frame();
            Input.SetMouseButton(0, false);
        }

        [Fact]
        public void AFifthCatMultipliesTheLinesOfItsSpin()
        {
            OMGKittensSlotGame game = Open();
            Assert.Equal(40, game.GetTotalBetAmount());
            // Golden cats stand over reels 1, 2, 3 and 5, none over reel 4: each of the 40 lines
            // pays three golden cats (20), times the fifth cat's multiplier.
            long won = Spin(game, new[] { 0, 0, 0, 0, 0 }, new[] { 1, 1, 1, 19, 1 });
            Assert.True(game.bAddCatMultiplier);
            Assert.Contains(game.iFifthCatMultiplier, new[] { 2, 3, 5, 10, 100 });
            Assert.Equal(40 * 20 * game.iFifthCatMultiplier, won);
            // Without a cat on the fifth reel the lines (golden cats on reels 1 to 3) pay as they are.
            Assert.Equal(40 * 20, Spin(game, new[] { 0, 0, 0, 0, 0 }, new[] { 1, 1, 1, 19, 19 }));
        }

        [Fact]
        public void WhiskersCatsThatStartTheFreeSpinsPayTheWhiskersScatterInThem()
        {
            OMGKittensSlotGame game = Open();
            long credits = game.m_iCredits - game.GetTotalBetAmount();
            // Two whiskers cats and two golden cats on the first four reels and the wild on the
            // fifth: five free spins (no bubbles cat) at three times the pays (two golden cats),
            // whose whiskers scatter pays 100 a whiskers cat (two started them).
            game.iCheatSymbols = new[] { 0, 0, 0, 0, 7 };
            game.iCheatCatSymbols = new[] { 8, 8, 1, 1, 19 };
            game.bShouldNextSpinBeCheat = true;
            game.FireAction(SlotActions.SPIN);
            // Each free spin shows a whiskers cat on the first reel only: no line pays.
            game.iCheatSymbols = new[] { 0, 0, 0, 0, 0 };
            game.iCheatCatSymbols = new[] { 8, 19, 19, 19, 19 };
            TouchToStartTheFreeSpins(game);
            Assert.True(EngineLoop.RunUntil(() => { game.bShouldNextSpinBeCheat = true; return game.m_eGameState == GameStates.PLACING_BETS; }, 3000));
            Assert.Equal(5, game.m_iNumberFreeSpinsWon);
            Assert.Equal(3, game.iFreeSpinMultiplier);
            Assert.Equal(5 * 100, game.m_iCredits - credits);
        }

        [Fact]
        public void TheFreeSpinsWaitForATouchPlayOutAndTheBaseGameSpinsAgain()
        {
            OMGKittensSlotGame game = Open();
            // Golden and whiskers cats in turn on the first four reels and the wild on the fifth
            // (no line pays): five free spins, after their intro and a touch.
            game.iCheatSymbols = new[] { 0, 1, 2, 3, 7 };
            game.iCheatCatSymbols = new[] { 1, 8, 1, 8, 19 };
            game.bShouldNextSpinBeCheat = true;
            game.FireAction(SlotActions.SPIN);
            TouchToStartTheFreeSpins(game);
            // The free spins show golden cats on the second reel only: nothing pays.
            game.iCheatSymbols = new[] { 0, 0, 0, 0, 0 };
            game.iCheatCatSymbols = new[] { 19, 2, 19, 19, 19 };
            Assert.True(EngineLoop.RunUntil(() => { game.bShouldNextSpinBeCheat = true; return game.m_eGameState == GameStates.PLACING_BETS; }, 3000));
            Assert.Equal(5, game.m_iNumberFreeSpinsWon);
            Assert.False(game.m_bDoingFreeSpins);
            // The base game spins again: three golden cats pay each line, not multiplied.
            Assert.Equal(40 * 20, Spin(game, new[] { 0, 0, 0, 0, 0 }, new[] { 1, 1, 1, 19, 19 }));
        }
    }
}
