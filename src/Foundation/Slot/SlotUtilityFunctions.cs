namespace RENNOTIA.Foundation.Slot {
    public static class SlotUtilityFunctions {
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
    }
}
