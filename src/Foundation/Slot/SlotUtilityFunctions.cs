/*
 * Answers every layout question the slot screens ask through two shared configuration pairs: the
 * fixed OBDEREL five-by-three display and 25 paylines, and a custom display and paylines that a
 * game fills in through the SetCustomClassic setters. Display and Paylines choose the custom pair
 * for SlotTypes.CUSTOM_CLASSIC and the OBDEREL pair for every other type, so the public getters
 * only forward to the chosen one. The questions covered are symbol positions, row counts, the reel
 * plate's middle and size, clip rects, payline shapes and colours. The custom pair is static state
 * shared by all callers, so its sizes, counts and top-left symbol must be set before
 * RecalibrateCustomClassicClipRect builds its clip rect. The file also converts denominations to
 * cents and gives the dashboard buttons' screen rects, all in screen fractions.
 */
namespace RENNOTIA.Foundation.Slot {
    /// <summary>
    /// The per-layout functions of the slots, keyed by SlotTypes: the screen layout comes from
    /// the layout's SlotGameDisplayConfiguration and the paylines from its
    /// SlotPaylineConfiguration.
    /// </summary>
    public static class SlotUtilityFunctions {
        /// <summary>
        /// The OBDEREL cabinet's five reels of three rows under the meters and the dashboard.
        /// </summary>
        private class OBDERELFiveByThreeDisplay : SlotGameDisplayConfiguration {
            /// <summary>
            /// Reel 2 is centred on x 0.5 and row 2 on the plate's middle, and each step of reel or
            /// row moves one symbol width or height. For example, reel 0, row 1 sits at x 0.5 - 2 *
            /// 0.1328 = 0.2344 and y 0.38 - 0.1806 = 0.1994, before the shared offset is added.
            /// </summary>
            public override PhantomPoint GetSymbolMidPosition(int reel, int row) {
                return new PhantomPoint(0.5f + (reel - 2) * GetSymbolWidth() + GetSymbolOffset().x, GetReelPlateMidCoord().y + (row - 2) * GetSymbolHeight() + GetSymbolOffset().y);
            }
            /// <summary>
            /// Sizes are pixels over a 1280 by 720 screen, so 170 pixels is a width of about 0.133
            /// and 130 pixels a height of about 0.181.
            /// </summary>
            public override float GetSymbolWidth() { return 170f / 1280f; }
            public override float GetSymbolHeight() { return 130f / 720f; }
            public override int GetSlotRowCount() { return 3; }
            public override PhantomPoint GetReelPlateMidCoord() { return new PhantomPoint(0.5f, 0.38f); }
            /// <summary>
            /// The plate is drawn 900 by 420 pixels, about 0.703 by 0.583 of the screen, which is
            /// wider than the five symbols' 850 pixels.
            /// </summary>
            public override float GetReelPlateRenderWidth() { return 900f / 1280f; }
            public override float GetReelPlateRenderHeight() { return 420f / 720f; }
        }

        /// <summary>
        /// The 25 lines of the five-by-three reels (rows 1 to 3, top to bottom).
        /// </summary>
        private class OBDERELFiveByThreePaylines : SlotPaylineConfiguration {
            public override void InitPaylineShapes() {
                paylineShapes = new int[,] {
                    { 2, 2, 2, 2, 2 }, { 1, 1, 1, 1, 1 }, { 3, 3, 3, 3, 3 }, { 1, 2, 3, 2, 1 }, { 3, 2, 1, 2, 3 },
                    { 2, 1, 1, 1, 2 }, { 2, 3, 3, 3, 2 }, { 1, 1, 2, 3, 3 }, { 3, 3, 2, 1, 1 }, { 2, 3, 2, 1, 2 },
                    { 2, 1, 2, 3, 2 }, { 1, 2, 2, 2, 1 }, { 3, 2, 2, 2, 3 }, { 1, 2, 1, 2, 1 }, { 3, 2, 3, 2, 3 },
                    { 2, 2, 1, 2, 2 }, { 2, 2, 3, 2, 2 }, { 1, 1, 3, 1, 1 }, { 3, 3, 1, 3, 3 }, { 1, 3, 3, 3, 1 },
                    { 3, 1, 1, 1, 3 }, { 2, 1, 3, 1, 2 }, { 2, 3, 1, 3, 2 }, { 1, 3, 1, 3, 1 }, { 3, 1, 3, 1, 3 } };
            }
            public override void InitPaylineColors() {
                for (int i = 0; i < GetNumberOfPaylines(); i++) {
                    paylineColors.Add(new PhantomColor(i * 7 % 10 / 10f, i * 3 % 10 / 10f, 1f - i % 5 / 5f, 1f));
                }
            }
            /// <summary>
            /// 25, the table's first dimension.
            /// </summary>
            public override int GetNumberOfPaylines() { return paylineShapes.GetLength(0); }
        }

        /// <summary>
        /// The reels a game lays out itself (OMGKittens' five by four): its symbol size, the
        /// distance between its reels and the first symbol's middle; the clip rect spans them.
        /// </summary>
        private class CustomClassicDisplay : SlotGameDisplayConfiguration {
            /// <summary>
            /// These are written only through the static setters below and stay at zero until a
            /// game sets them.
            /// </summary>
            public float reelPlateWidth, reelPlateHeight, distanceBetweenReels, symbolWidth, symbolHeight;
            public int reelCount, rowCount;
            public PhantomPoint topLeftSymbolMid;
            public PhantomRect clipRect;
            public override PhantomPoint GetSymbolMidPosition(int reel, int row) {
                // Positions count from the top-left symbol rather than the plate's middle, reels
                // step by distanceBetweenReels rather than the symbol width, and row 1 sits on
                // topLeftSymbolMid. For example, with the top-left middle at (0.2, 0.3), reels
                // 0.15 apart and symbols 0.2 high, reel 2, row 3 is at (0.5, 0.7) before the
                // offset.
                return new PhantomPoint(topLeftSymbolMid.x + reel * distanceBetweenReels + GetSymbolOffset().x, topLeftSymbolMid.y + (row - 1) * symbolHeight + GetSymbolOffset().y);
            }
            public override float GetSymbolWidth() { return symbolWidth; }
            public override float GetSymbolHeight() { return symbolHeight; }
            public override int GetSlotRowCount() { return rowCount; }
            public override int GetVisibleRowCount(int reel) { return rowCount; }
            public override PhantomRect GetReelsAreaClipRect() { return clipRect; }
            /// <summary>
            /// The plate's middle is the clip rect's centre, so it changes only when
            /// RecalibrateCustomClassicClipRect runs.
            /// </summary>
            public override PhantomPoint GetReelPlateMidCoord() { return new PhantomPoint(clipRect.x + clipRect.w / 2f, clipRect.y + clipRect.h / 2f); }
            public override float GetReelPlateRenderWidth() { return reelPlateWidth; }
            public override float GetReelPlateRenderHeight() { return reelPlateHeight; }
        }

        /// <summary>
        /// The custom layout's lines (rows from 1) and their colours, as the game gives them.
        /// </summary>
        private class CustomClassicPaylines : SlotPaylineConfiguration {
            public void SetShapes(PaylineShape[] shapes) {
                // The column count comes from the first shape. An empty array throws at shapes[0],
                // a shorter shape leaves zeros in its last columns, and a longer one throws on the
                // write.
                paylineShapes = new int[shapes.Length, shapes[0].paylineIndexes.Length];
                for (int i = 0; i < shapes.Length; i++) {
                    for (int reel = 0; reel < shapes[i].paylineIndexes.Length; reel++) {
                        paylineShapes[i, reel] = shapes[i].paylineIndexes[reel];
                    }
                }
            }
            public void SetColors(PhantomColor[] colors) {
                // Clearing first makes each call replace the colours rather than add to them.
                // Nothing ties the number of colours to the number of shapes.
                paylineColors.Clear();
                foreach (PhantomColor color in colors) {
                    paylineColors.Add(color);
                }
            }
            /// <summary>
            /// Zero while no shapes are set and paylineShapes is null.
            /// </summary>
            public override int GetNumberOfPaylines() { return paylineShapes == null ? 0 : paylineShapes.GetLength(0); }
        }

        /// <summary>
        /// There is one instance of each configuration, so every caller of a type sees the same
        /// offset and the same custom values.
        /// </summary>
        private static SlotGameDisplayConfiguration display = new OBDERELFiveByThreeDisplay();
        private static SlotPaylineConfiguration paylines = new OBDERELFiveByThreePaylines();
        private static CustomClassicDisplay customDisplay = new CustomClassicDisplay();
        private static CustomClassicPaylines customPaylines = new CustomClassicPaylines();

        /// <summary>
        /// CUSTOM_CLASSIC picks the custom layout, and every other SlotTypes value falls to the
        /// OBDEREL one.
        /// </summary>
        private static SlotGameDisplayConfiguration Display(SlotTypes slotType) {
            return slotType == SlotTypes.CUSTOM_CLASSIC ? customDisplay : display;
        }

        private static SlotPaylineConfiguration Paylines(SlotTypes slotType) {
            return slotType == SlotTypes.CUSTOM_CLASSIC ? customPaylines : paylines;
        }

        /// <summary>
        /// Each setter writes straight into the shared custom display, and the clip rect keeps its
        /// old value until RecalibrateCustomClassicClipRect runs.
        /// </summary>
        public static void SetCustomClassicReelPlateWidth(float width) { customDisplay.reelPlateWidth = width; }
        public static void SetCustomClassicReelPlateHeight(float height) { customDisplay.reelPlateHeight = height; }
        public static void SetCustomClassicDistanceBetweenReels(float distance) { customDisplay.distanceBetweenReels = distance; }
        public static void SetCustomClassicReelCount(int count) { customDisplay.reelCount = count; }
        public static void SetCustomClassicRowCount(int count) { customDisplay.rowCount = count; }
        public static void SetCustomClassicSymbolHeight(float height) { customDisplay.symbolHeight = height; }
        public static void SetCustomClassicSymbolWidth(float width) { customDisplay.symbolWidth = width; }
        public static void SetCustomClassicTopLeftSymbolMidposition(PhantomPoint mid) { customDisplay.topLeftSymbolMid = mid; }
        public static void SetCustomClassicPaylineShapes(PaylineShape[] shapes) { customPaylines.SetShapes(shapes); }
        public static void SetCustomClassicPaylineColors(PhantomColor[] colors) { customPaylines.SetColors(colors); }

        /// <summary>
        /// The custom reels' clip rect, from the first reel's top symbol to the last reel's bottom
        /// one.
        /// </summary>
        public static void RecalibrateCustomClassicClipRect() {
            // Row 1 is the top row here, so the first reel's row 1 and the last reel's row
            // rowCount are the corner symbols, and half a symbol is added on every side. For
            // example, middles at (0.2, 0.3) and (0.8, 0.9) with symbols 0.1 by 0.2 give a rect
            // from (0.15, 0.2), 0.7 wide and 0.8 high. Both points include the offset, so the
            // offset shifts the rect without changing its size.
            PhantomPoint first = customDisplay.GetSymbolMidPosition(0, 1);
            PhantomPoint last = customDisplay.GetSymbolMidPosition(customDisplay.reelCount - 1, customDisplay.rowCount);
            customDisplay.clipRect = new PhantomRect(first.x - customDisplay.symbolWidth / 2f, first.y - customDisplay.symbolHeight / 2f, last.x - first.x + customDisplay.symbolWidth, last.y - first.y + customDisplay.symbolHeight);
        }

        /// <summary>
        /// Moves every symbol by the offset.
        /// </summary>
        public static void SetSymbolOffset(PhantomPoint offset) {
            // Both displays get the offset, so switching types keeps it. The custom clip rect
            // still holds the offset it was built with until it is recalibrated.
            display.SetSymbolOffset(offset);
            customDisplay.SetSymbolOffset(offset);
        }

        public static PhantomRect GetSlotReelsClipRect(SlotTypes slotType) {
            return Display(slotType).GetReelsAreaClipRect();
        }

        public static PhantomColor GetBonusPayboxColor(SlotTypes slotType) {
            return Paylines(slotType).GetBonusPayboxColor();
        }

        /// <summary>
        /// The value of one credit at the denomination, in cents.
        /// </summary>
        public static long GetDenomInPennies(SlotMachineDenominations denomination) {
            // Cents per credit: PENNY, and any value not listed, falls to the default of 1. The
            // enum's own numbers are never used as amounts. For example, 40 credits at QUARTER are
            // 40 * 25 = 1000 cents.
            switch (denomination) {
            case SlotMachineDenominations.TWO_CENTS:
                return 2;
            case SlotMachineDenominations.NICKEL:
                return 5;
            case SlotMachineDenominations.DIME:
                return 10;
            case SlotMachineDenominations.QUARTER:
                return 25;
            case SlotMachineDenominations.DEN_50C:
                return 50;
            default:
                return 1;
            }
        }

        public static PhantomPoint GetSymbolMidPosition(int reel, int row, SlotTypes slotType) {
            return Display(slotType).GetSymbolMidPosition(reel, row);
        }

        /// <summary>
        /// 3 for OBDEREL, and the custom layout's rowCount for CUSTOM_CLASSIC.
        /// </summary>
        public static int GetSlotRowCount(SlotTypes slotType) {
            return Display(slotType).GetSlotRowCount();
        }

        public static PhantomPoint GetReelPlateMidCoord(SlotTypes slotType) {
            return Display(slotType).GetReelPlateMidCoord();
        }

        public static float GetReelPlateDrawWidth(SlotTypes slotType) {
            return Display(slotType).GetReelPlateRenderWidth();
        }

        public static float GetReelPlateDrawHeight(SlotTypes slotType) {
            return Display(slotType).GetReelPlateRenderHeight();
        }

        public static PaylineShape GetPaylineShape(int payline, SlotTypes slotType) {
            int[] rows = new int[5];
            for (int reel = 0; reel < rows.Length; reel++) {
                rows[reel] = Paylines(slotType).GetRowForPaylineShape(payline, reel);
            }
            return new PaylineShape(rows);
        }

        public static PhantomColor GetPaylineColor(int payline, SlotTypes slotType, int numberOfPaylines) {
            return Paylines(slotType).GetPaylineColor(payline);
        }

        public static PhantomColor GetScatterPayboxColor(SlotTypes slotType) {
            return Paylines(slotType).GetScatterPayboxColor();
        }

        /// <summary>
        /// The dashboard's buttons along the bottom of the screen: screen rects for the button in
        /// both states and for its label.
        /// </summary>
        private static void GetDashboardButtonRects(float x, float w, out PhantomRect enabled, out PhantomRect disabled, out PhantomRect enabledLabel, out PhantomRect disabledLabel) {
            // All four out rects are the same rect at y 0.86 and 0.1 high, so a button's states
            // and its label fill one place, and buttons differ only in x and width.
            enabled = disabled = enabledLabel = disabledLabel = new PhantomRect(x, 0.86f, w, 0.1f);
        }

        public static void GetOBDERELCollectButtonRects(out PhantomRect enabled, out PhantomRect disabled, out PhantomRect enabledLabel, out PhantomRect disabledLabel, SlotTypes slotType) {
            // From left to right: collect at 0.02 (0.1 wide), minus at 0.3 and plus at 0.4 (0.05
            // wide each), and max bet at 0.84 (0.14 wide).
            GetDashboardButtonRects(0.02f, 0.1f, out enabled, out disabled, out enabledLabel, out disabledLabel);
        }

        public static void GetOBDERELCreditsPerLineMinusButtonRects(out PhantomRect enabled, out PhantomRect disabled, out PhantomRect enabledLabel, out PhantomRect disabledLabel, SlotTypes slotType) {
            GetDashboardButtonRects(0.3f, 0.05f, out enabled, out disabled, out enabledLabel, out disabledLabel);
        }

        public static void GetOBDERELCreditsPerLinePlusButtonRects(out PhantomRect enabled, out PhantomRect disabled, out PhantomRect enabledLabel, out PhantomRect disabledLabel, SlotTypes slotType) {
            GetDashboardButtonRects(0.4f, 0.05f, out enabled, out disabled, out enabledLabel, out disabledLabel);
        }

        public static void GetOBDERELMaxBetButtonRects(out PhantomRect enabled, out PhantomRect disabled, out PhantomRect pressed, out PhantomRect enabledLabel, out PhantomRect disabledLabel, SlotTypes slotType) {
            GetDashboardButtonRects(0.84f, 0.14f, out enabled, out disabled, out enabledLabel, out disabledLabel);
            // The pressed state takes the same rect as the others.
            pressed = enabled;
        }

        public static void GetOBDERELPlayButtonRects(out PhantomRect enabled, out PhantomRect disabled, out PhantomRect pressed, out PhantomRect enabledLabel, out PhantomRect disabledLabel, SlotTypes slotType) {
            // Play takes the max bet button's rects, so the two share one place on screen.
            GetOBDERELMaxBetButtonRects(out enabled, out disabled, out pressed, out enabledLabel, out disabledLabel, slotType);
        }

        public static void GetOBDERELRepeatBetButtonRects(out PhantomRect enabled, out PhantomRect disabled, out PhantomRect pressed, out PhantomRect enabledLabel, out PhantomRect disabledLabel, SlotTypes slotType) {
            // Repeat bet shares the max bet button's place too.
            GetOBDERELMaxBetButtonRects(out enabled, out disabled, out pressed, out enabledLabel, out disabledLabel, slotType);
        }
    }
}
