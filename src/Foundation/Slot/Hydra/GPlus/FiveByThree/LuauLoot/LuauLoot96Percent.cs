/*
 * Sets up the 96 percent variant of the LuauLoot math. Both reel probability sets are read from
 * the math loader by name. Three, four or five bonus symbols award 5, 7 or 20 free spins, for both
 * the first award and a retrigger. InitWeightTables builds the reel-pair table that the base class
 * draws from on each free spin.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.LuauLoot
{
    public class LuauLoot96Percent : LuauLootMathClass
    {


        public LuauLoot96Percent()
        {

        }

        protected override void CreateReelProbs()
        {
            iReelProbs[(int)RESULT_REELPROBS.MAIN] = mathLoader.GetReelProbs("Main");
        }

        protected override void CreateFreeSpinReelProbs()
        {
            iReelProbs[(int)RESULT_REELPROBS.FREE_SPIN] = mathLoader.GetReelProbs("Free");
        }

        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            // Any count other than 3, 4 or 5, such as 0, 2 or more than 5, awards no spins.
            switch (nBonusSymbols)
            {
                case 3:
                    return 5;
                case 4:
                    return 7;
                case 5:
                    return 20;
                default:
                    return 0;
            }
        }

        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
        {
            switch (nBonusSymbols)
            {
                case 3:
                    return 5;
                case 4:
                    return 7;
                case 5:
                    return 20;
                default:
                    return 0;
            }
        }

        public override void InitWeightTables()
        {
            // Base weight tables are set up first, then the reel-pair table.
            // LuauLootMathClass.SetReelProbs calls GetRandomID on it each free spin, so it has to
            // exist before the first one.
            base.InitWeightTables();

            pwtDoubleFullReelWilds = new PhantomWeightTable();
            // The weights total 21. Reels one and five (weight 4) are the likeliest pair at 4 in
            // 21, and each of the three weight-1 pairs is 1 in 21.
            pwtDoubleFullReelWilds.Add((int)LuauLootSlotEnums.DFRW_ONE_TWO, 1);
            pwtDoubleFullReelWilds.Add((int)LuauLootSlotEnums.DFRW_ONE_THREE, 1);
            pwtDoubleFullReelWilds.Add((int)LuauLootSlotEnums.DFRW_ONE_FOUR, 2);
            pwtDoubleFullReelWilds.Add((int)LuauLootSlotEnums.DFRW_ONE_FIVE, 4);
            pwtDoubleFullReelWilds.Add((int)LuauLootSlotEnums.DFRW_TWO_THREE, 1);
            pwtDoubleFullReelWilds.Add((int)LuauLootSlotEnums.DFRW_TWO_FOUR, 2);
            pwtDoubleFullReelWilds.Add((int)LuauLootSlotEnums.DFRW_TWO_FIVE, 3);
            pwtDoubleFullReelWilds.Add((int)LuauLootSlotEnums.DFRW_THREE_FOUR, 2);
            pwtDoubleFullReelWilds.Add((int)LuauLootSlotEnums.DFRW_THREE_FIVE, 3);
            pwtDoubleFullReelWilds.Add((int)LuauLootSlotEnums.DFRW_FOUR_FIVE, 2);
        }
    }
}
