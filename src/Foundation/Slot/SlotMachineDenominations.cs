namespace RENNOTIA.Foundation.Slot {
    /// <summary>
    /// Ordered by value (code compares them with &lt;). The values index the denomination art, as
    /// CrystalForest's textures do (PENNY 0, TWO_CENTS 1, NICKEL 3, DIME 4, QUARTER 6).
    /// </summary>
    public enum SlotMachineDenominations {
        PENNY = 0,
        TWO_CENTS = 1,
        NICKEL = 3,
        DIME = 4,
        QUARTER = 6,
        DEN_50C = 7,
    }
}
