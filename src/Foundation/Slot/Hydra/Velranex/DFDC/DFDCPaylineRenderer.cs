/*
 * Draws flashing overlay sprites on the winning symbols of a payline. CreatePayline builds one
 * overlay per winning symbol from the tile map given to the constructor, copying the symbol's
 * position and index, and BeginSymbolFlashing then queues a timed fade sequence on every overlay
 * in the list. Draw advances and renders the overlays each frame. Overlays from earlier calls stay
 * in the list until Reset clears it.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.DFDC
{
    public class DFDCPaylineRenderer : HydraPaylineRenderer
    {
        /// <summary>
        /// Filled by CreatePayline, walked by Draw and BeginSymbolFlashing, emptied by Reset.
        /// </summary>
        protected PhantomArrayList<PhantomSprite> pList_BlankReelOverlays = new PhantomArrayList<PhantomSprite>();
        protected int[][] paylines;
        protected float fPaylineCycleRate;
        /// <summary>
        /// Each overlay shows the tile whose number equals its symbol's index, so this map's tile
        /// order must follow the symbol indices.
        /// </summary>
        protected PhantomTileMap pTileMap_BlankSymbolPaysOut;
        protected PhantomArrayList<HydraSymbol> pSymbols_SymbolBases;

        protected long i64BetPerLine;

        /// <summary>
        /// Initializes a new instance of the <see cref="DFDCPaylineRenderer"/> class.
        /// </summary>
        public DFDCPaylineRenderer(PhantomTileMap pTileMap_SymbolPays)
            : base(null, null)
        {
            pTileMap_BlankSymbolPaysOut = pTileMap_SymbolPays; ;
        }

        /// <summary>
        /// Update this instance.
        /// </summary>
        public override void Update()
        {
            base.Update();
        }

        /// <summary>
        /// Draw this instance.
        /// </summary>
        public override void Draw()
        {
            for (int i = 0; i < pList_BlankReelOverlays.Size(); i++)
            {
                // Update runs before Draw so each overlay's queued fades progress before it is
                // rendered.
                pList_BlankReelOverlays.At(i).Update();
                pList_BlankReelOverlays.At(i).Draw();
            }
        }

        /// <summary>
        /// Creates the line, placing a blank overlay over each winning symbol in the payline.
        /// </summary>
        /// <param name="payline">The payline.</param>
        public override void CreatePayline(WinningLineInfo payline)
        {

            pSymbols_SymbolBases = payline.GetSymbolsInPayline();
            if (pSymbols_SymbolBases == null)
                return;
            for (int i = 0; i < pSymbols_SymbolBases.Size(); i++)
            {
                // Only the leading winningSymbolCount symbols get overlays; with a count of 3 on a
                // five-symbol line, positions 0 to 2 are covered.
                if (i < payline.winningSymbolCount)
                {
                    PhantomSprite tempSymbolOverlay = new PhantomSprite();
                    tempSymbolOverlay.CreateFromTileMap(pTileMap_BlankSymbolPaysOut);
                    tempSymbolOverlay.SetFadeLevel(0);
                    tempSymbolOverlay.SetMidPosition(pSymbols_SymbolBases[i].GetMidPosition());
                    tempSymbolOverlay.SetCurrentTile(pSymbols_SymbolBases[i].GetIndex());

                    pList_BlankReelOverlays.Add(tempSymbolOverlay);
                    if (pSymbols_SymbolBases[i].GetAnimationEnabled())
                    {
                        // This hides the overlay at list position i, which is the one just added
                        // only when the list was empty at the start of this call.
                        pList_BlankReelOverlays.At(i).SetVisible(false);
                    }
                }

            }
            // Flashing is queued for every overlay in the list, including any left from earlier
            // calls.
            BeginSymbolFlashing();
        }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        public override void Reset()
        {
            // Clearing the list stops all overlays from being drawn.
            pList_BlankReelOverlays.Clear();
        }

        /// <summary>
        /// Sets the payline cycle rate.
        /// </summary>
        /// <param name="fCycle">The cycle rate.</param>
        public void SetPaylineCycleRate(float fCycle)
        {
            fPaylineCycleRate = fCycle;
        }

        private void BeginSymbolFlashing()
        {
            int i;
            float fTime = PhantomUtil.PhantomGetTimeMS();
            for (i = 0; i < pList_BlankReelOverlays.Size(); i++)
            {
                // Each overlay gets five fades 500 ms apart, alternating between levels 1 and 0:
                // at now, now+500, now+1000, now+1500 and now+2000.
                float fTemp_Time = fTime;
                pList_BlankReelOverlays.At(i).QueueFade(fTemp_Time, 1, 0, 10);

                fTemp_Time += 500.0f;
                pList_BlankReelOverlays.At(i).QueueFade(fTemp_Time, 0, 1, 10);

                fTemp_Time += 500.0f;
                pList_BlankReelOverlays.At(i).QueueFade(fTemp_Time, 1, 0, 10);

                fTemp_Time += 500.0f;
                pList_BlankReelOverlays.At(i).QueueFade(fTemp_Time, 0, 1, 10);

                fTemp_Time += 500.0f;
                pList_BlankReelOverlays.At(i).QueueFade(fTemp_Time, 1, 0, 10);
            }
        }
    }
}
