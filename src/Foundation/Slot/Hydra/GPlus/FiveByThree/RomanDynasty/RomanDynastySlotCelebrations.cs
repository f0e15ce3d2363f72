/*
 * Adapts the shared five-by-three win celebrations to Roman Dynasty free spins. After
 * InitRomanDynastyCelebrationsGFX hands over the asset map and coordinates, starting free spins
 * builds a big-win panel and text, and during free spins the win meter is not drawn and the main
 * area shows panel, text, coin spray and optionally the win amount. QueueDisplayFSWinAmount and
 * Update delay showing that amount through a timer sprite.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.RomanDynasty
{
    public class RomanDynastySlotCelebrations : HydraGPlusFiveByThreeSlotCelebrations
    {
        protected RomanDynastyAssetMap assetMapTD;
        /// <summary>
        /// Starts with COORDS_COUNT (67) slots but is replaced wholesale by the array passed to
        /// InitRomanDynastyCelebrationsGFX.
        /// </summary>
        protected PhantomRect[] pRect_TDCoords = new PhantomRect[67];

        protected PhantomSprite pSprite_WinTimer = new PhantomSprite();
        protected bool bQueuedInput;
        protected bool bShouldDisplayFSWinAmount;

        public RomanDynastySlotCelebrations(bool showingCash): base(showingCash)
        {}

        /// <summary>
        /// Must run before free spins start, since HandleFreeSpinsStarted reads assetMapTD and
        /// pRect_TDCoords.
        /// </summary>
        public void InitRomanDynastyCelebrationsGFX(RomanDynastyAssetMap assetMap_RomanDynasty, PhantomRect[] pRect_RomanDynastyCoords)
        {
            assetMapTD = assetMap_RomanDynasty;
            pRect_TDCoords = pRect_RomanDynastyCoords;
        }

        protected override void HandleFreeSpinsStarted(SlotEvent e)
        {
            base.HandleFreeSpinsStarted(e);

            // Panel and text are both centered on the FSBWMeter rect and start at fade level 0.
            pSprite_MainAreaTexture[1] = new PhantomSprite();
            pSprite_MainAreaTexture[1].CreateFromPhantomTexture(assetMapTD.pTexture_FSBigWinPanel);
            pSprite_MainAreaTexture[1].SetMidPosition(pRect_TDCoords[RomanDynastySlotEnums.COORDS_FSBWMeter].Center());
            pSprite_MainAreaTexture[1].SetFadeLevel(0.0f);

            pSprite_BigWinText = new PhantomSprite();
            pSprite_BigWinText.CreateFromPhantomTexture(assetMapTD.pTexture_FSBigWinText);
            pSprite_BigWinText.SetMidPosition(pRect_TDCoords[RomanDynastySlotEnums.COORDS_FSBWMeter].Center());
            pSprite_BigWinText.SetFadeLevel(0.0f);
        }

        public override void DrawWinMeterCelebrations()
        {
            if (!m_bDoingFreeSpins)
                base.DrawWinMeterCelebrations();
        }

        public override void DrawMainAreaCelebrations()
        {
            if (!m_bDoingFreeSpins)
            {
                base.DrawMainAreaCelebrations();
                return;
            }

            pSprite_MainAreaTexture[1].Draw();
            pSprite_BigWinText.Draw();

            pMainAreaAward_Sprite[1].Draw();
            if (pSprite_WinAmount != null && bShouldDisplayFSWinAmount)
            {

                pSprite_WinAmount.Draw();
            }
        }

        /// <summary>
        /// The timer sprite does no drawing; its queued dummy action only marks when
        /// fTransInEndTime has passed, and Update then copies bInput into the display flag.
        /// </summary>
        public void QueueDisplayFSWinAmount(float fTransInEndTime, bool bInput)
        {
            pSprite_WinTimer.QueueDummyAction(fTransInEndTime, 1.0f);
            bQueuedInput = bInput;
        }

        public override void Update()
        {
            base.Update();

            pSprite_WinTimer.Update();
            // Once the timer's actions are complete the flag follows bQueuedInput on every update.
            if (pSprite_WinTimer.ActionsComplete())
            {
                bShouldDisplayFSWinAmount = bQueuedInput;
            }
        }

        /// <summary>
        /// Covers award sprites 0 to 9, skipping null ones; base game centers them at (0.5, 0.5)
        /// and free spins at (0.5, 0.54).
        /// </summary>
        public void SetCoinSprayMidPostition(bool bDoingFreeSpins)
        {
            for (int i = 0; i < 10; ++i)
            {
                if (!bDoingFreeSpins)
                {
                    if (pMainAreaAward_Sprite[i] != null)
                    {
                        pMainAreaAward_Sprite[i].SetMidPosition(0.5f, 0.5f);
                    }
                    continue;
                }

                if (pMainAreaAward_Sprite[i] != null)
                {
                    pMainAreaAward_Sprite[i].SetMidPosition(0.5f, 0.54f);
                }
            }
        }
    }
}
