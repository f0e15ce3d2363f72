using RENNOTIA.Client;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.BrazilianBeauty;
using UnityEngine;
using Xunit;

namespace RENNOTIA.Tests
{
    public class BrazilianBeautyTests : TestHost
    {
        BrazilianBeautySlotGame game;

        /// <summary>
        /// From the lobby, its tile (game 2) downloads the slot's bundle, then opens the slot with
        /// the player's credits; the frames then run as fast as they go.
        /// </summary>
        void Open()
        {
            OpenLobby();
            Click("T3_2");
            Assert.True(EngineLoop.RunUntil(() => SGSlotGameDefinitions.Instance[2].IsCached, 600));
            EngineLoop.Run(30);
            Click("T3_2");
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("SlotUIBotBar") != null, 600));
            game = GameObject.Find("BrazilianBeauty").GetComponent<BrazilianBeautySlotGame>();
            EngineLoop.RealTime = false;
        }

        void Spin(params int[] stops)
        {
            game.iCheatSymbols = stops;
            game.bShouldNextSpinBeCheat = true;
            game.FireAction(SlotActions.SPIN);
        }

        [Fact]
        public void ItOpensFromItsTileAndPaysItsLinesOnForcedStops()
        {
            Open();
            long credits = game.m_iCredits - game.GetTotalBetAmount();
            // Rows 1, 2 and 3 show symbols 1, 2 and 3 on every reel: lines 2, 1 and 3 pay five of them.
            Spin(0, 0, 0, 0, 0);
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS, 600));
            Assert.Equal(credits + (500 + 300 + 200) * game.m_iBetPerLine, game.m_iCredits);
        }

        /// <summary>
        /// A spin showing the sun god on three reels or more; the respun reels land on the
        /// respin stops. The free spins won, played once the intro's start button is touched.
        /// </summary>
        int Respin(int[] stops, int[] respinStops)
        {
            Spin(stops);
            Assert.True(EngineLoop.RunUntil(() => game.GetCurrentBonusID() == 1 && game.m_eGameState == GameStates.DOING_BONUS, 600));
            for (int r = 0; r < 5; r++)
            {
                if (game.bRespinThisReel[r])
                    game.slotReels[r].iFinalReelStop = respinStops[r];
            }
            Assert.True(EngineLoop.RunUntil(() => game.GetCurrentBonusID() == 3 && game.m_bDoingFreeSpins, 3000));
            Input.SetMouseButton(0, true);
            EngineLoop.Frame();
            Input.SetMouseButton(0, false);
            EngineLoop.Frame();
            int won = game.m_iNumberFreeSpinsWon;
            Assert.Equal(won - 1, game.m_iNumberOfFreeSpins);
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS, 20000));
            return won;
        }

        [Fact]
        public void ItsRespinAwardsTenFifteenOrTwentyFreeSpinsByTheSunGodReels()
        {
            Open();
            // Stop 7 shows the sun god in the middle row; the respin strips show theirs (31) at 7.
            Assert.Equal(10, Respin(new[] { 7, 7, 7, 0, 0 }, new[] { 0, 0, 0, 0, 0 }));
            Assert.Equal(15, Respin(new[] { 7, 7, 7, 0, 0 }, new[] { 0, 0, 0, 7, 0 }));
            Assert.Equal(20, Respin(new[] { 7, 7, 7, 7, 0 }, new[] { 0, 0, 0, 0, 7 }));
        }
    }
}
