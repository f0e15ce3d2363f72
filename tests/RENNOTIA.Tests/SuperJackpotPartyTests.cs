using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.SuperJackpotParty;
using UnityEngine;
using Xunit;

namespace RENNOTIA.Tests
{
    public class SuperJackpotPartyTests : TestHost
    {
        /// <summary>
        /// The game with its presents' and favors' values in sight.
        /// </summary>
        public class SeenParty : SuperJackpotPartySlotGame
        {
            public PhantomArrayList<int> Presents { get { return presentPrizesValues; } }
            public PhantomArrayList<int> Favors { get { return favorPrizesValues; } }
            public PhantomPoint PresentAt(int i) { return m_pBonusPresentSprite[i].GetMidPosition(); }
        }

        static void TapPresent(SeenParty game, int present)
        {
            PhantomPoint at = game.PresentAt(present);
            Tap(at.x, at.y);
        }

        public SuperJackpotPartyTests()
        {
            // The party's transition, dance and reveal take seconds of game time.
            EngineLoop.RealTime = false;
        }

        /// <summary>
        /// The view (game and controller) loaded, with credits and bets per line of 1, 2 and 5.
        /// </summary>
        static G Open<G>(GameObject view) where G : SlotGame
        {
            G game = view.GetComponent<G>();
            Assert.True(EngineLoop.RunUntil(() => game.bDoneLoadingAssets, 300));
            game.SetBetPerLineAmounts(new long[] { 1, 2, 5 }, 1);
            game.m_iCredits = 100000;
            return game;
        }

        static void SpinOn(SlotGame game, params int[] stops)
        {
            game.iCheatSymbols = stops;
            game.bShouldNextSpinBeCheat = true;
            game.FireAction(SlotActions.SPIN);
        }

        [Fact]
        public void ASpinOnForcedStopsPaysItsOwnPaysOnTwentyLines()
        {
            SuperJackpotPartySlotGame game = Open<SuperJackpotPartySlotGame>((GameObject)Object.Instantiate(Resources.Load("SuperJackpotParty", typeof(GameObject))));
            Assert.Equal(20, game.GetTotalBetAmount());
            long credits = game.m_iCredits - 20;
            // Rows 1 to 3 show symbols 1, 2 and 3 on every reel: five 1s pay 80, five 3s 500, five 2s nothing.
            SpinOn(game, 0, 0, 0, 0, 0);
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS, 600));
            Assert.Equal(80 + 500, game.m_iCredits - credits);
        }

        [Fact]
        public void ThreePresentsOpenThePartyWhoseTappedPicksWhacksAndDanceMultiplierPayWithTheSpin()
        {
            new GameObject("ParentObject", typeof(GameRenderer));
            SeenParty game = Open<SeenParty>(new GameObject("SuperJackpotParty", typeof(SeenParty), typeof(SGSlotGameController<SeenParty>)));
            long credits = game.m_iCredits - 20;
            // Presents on row 1 of the first three reels; three 7s on row 3 pay 15.
            SpinOn(game, 4, 4, 4, 0, 0);
            Assert.True(EngineLoop.RunUntil(() => game.OkToPickFavor(), 600));
            // Taps at the places of favor 0 (as the game's favor rectangles give them) and of the presents.
            Tap(0.41f, 0.357f);
            int picks = game.Favors[0];
            // Whack-A-Pooper: three whacks of 10 a line, at the poopers in favors 0, 1 and 2.
            TapPresent(game, game.Presents.IndexOf(SuperJackpotPartySlotGame.PRESENT_WHACK_A_POOPER));
            Assert.False(game.OkToPickPresent());
            Tap(0.41f, 0.357f);
            Tap(0.496f, 0.437f);
            Tap(0.582f, 0.36f);
            // The dance bonus: after the dance, the next three picks pay double.
            TapPresent(game, game.Presents.IndexOf(SuperJackpotPartySlotGame.PRESENT_DANCE_BONUS));
            Assert.True(EngineLoop.RunUntil(() => game.OkToPickPresent(), 300));
            long won = 3 * 10;
            for (int i = 0, picked = 0; picked < picks - 2; i++)
            {
                if (game.Presents[i] > 0)
                {
                    won += game.Presents[i] * (picked < 3 ? 2 : 1);
                    TapPresent(game, i);
                    picked++;
                }
            }
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS, 600));
            Assert.Equal(15 + won, game.m_iCredits - credits);
        }
    }
}
