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
            public override PhantomPoint GetSymbolMidPosition(int reel, int row) {
                return new PhantomPoint(0.5f + (reel - 2) * GetSymbolWidth() + GetSymbolOffset().x, GetReelPlateMidCoord().y + (row - 2) * GetSymbolHeight() + GetSymbolOffset().y);
            }
            public override float GetSymbolWidth() { return 170f / 1280f; }
            public override float GetSymbolHeight() { return 130f / 720f; }
            public override int GetSlotRowCount() { return 3; }
            public override PhantomPoint GetReelPlateMidCoord() { return new PhantomPoint(0.5f, 0.38f); }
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
            public override int GetNumberOfPaylines() { return paylineShapes.GetLength(0); }
        }

        private static SlotGameDisplayConfiguration display = new OBDERELFiveByThreeDisplay();
        private static SlotPaylineConfiguration paylines = new OBDERELFiveByThreePaylines();

        /// <summary>
        /// The value of one credit at the denomination, in cents.
        /// </summary>
        public static long GetDenomInPennies(SlotMachineDenominations denomination) {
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
            return display.GetSymbolMidPosition(reel, row);
        }

        public static int GetSlotRowCount(SlotTypes slotType) {
            return display.GetSlotRowCount();
        }

        public static PhantomPoint GetReelPlateMidCoord(SlotTypes slotType) {
            return display.GetReelPlateMidCoord();
        }

        public static float GetReelPlateDrawWidth(SlotTypes slotType) {
            return display.GetReelPlateRenderWidth();
        }

        public static float GetReelPlateDrawHeight(SlotTypes slotType) {
            return display.GetReelPlateRenderHeight();
        }

        public static PaylineShape GetPaylineShape(int payline, SlotTypes slotType) {
            int[] rows = new int[5];
            for (int reel = 0; reel < rows.Length; reel++) {
                rows[reel] = paylines.GetRowForPaylineShape(payline, reel);
            }
            return new PaylineShape(rows);
        }

        public static PhantomColor GetPaylineColor(int payline, SlotTypes slotType, int numberOfPaylines) {
            return paylines.GetPaylineColor(payline);
        }

        public static PhantomColor GetScatterPayboxColor(SlotTypes slotType) {
            return paylines.GetScatterPayboxColor();
        }

        public static PhantomColor GetBonusPayboxColor(SlotTypes slotType) {
            return paylines.GetBonusPayboxColor();
        }

        /// <summary>
        /// The dashboard's buttons along the bottom of the screen: screen rects for the button in
        /// both states and for its label.
        /// </summary>
        private static void GetDashboardButtonRects(float x, float w, out PhantomRect enabled, out PhantomRect disabled, out PhantomRect enabledLabel, out PhantomRect disabledLabel) {
            enabled = disabled = enabledLabel = disabledLabel = new PhantomRect(x, 0.86f, w, 0.1f);
        }

        public static void GetOBDERELCollectButtonRects(out PhantomRect enabled, out PhantomRect disabled, out PhantomRect enabledLabel, out PhantomRect disabledLabel, SlotTypes slotType) {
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
            pressed = enabled;
        }

        public static void GetOBDERELPlayButtonRects(out PhantomRect enabled, out PhantomRect disabled, out PhantomRect pressed, out PhantomRect enabledLabel, out PhantomRect disabledLabel, SlotTypes slotType) {
            GetOBDERELMaxBetButtonRects(out enabled, out disabled, out pressed, out enabledLabel, out disabledLabel, slotType);
        }

        public static void GetOBDERELRepeatBetButtonRects(out PhantomRect enabled, out PhantomRect disabled, out PhantomRect pressed, out PhantomRect enabledLabel, out PhantomRect disabledLabel, SlotTypes slotType) {
            GetOBDERELMaxBetButtonRects(out enabled, out disabled, out pressed, out enabledLabel, out disabledLabel, slotType);
        }
    }
}
