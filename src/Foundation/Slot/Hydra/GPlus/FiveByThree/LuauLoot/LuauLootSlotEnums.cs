/*
 * Shared integer constants for LuauLoot. Symbol IDs 0 to 10 follow the same order as the asset
 * map's symbol path arrays. The file also holds sub-state IDs, a paychart count, and the reel-pair
 * IDs for the free-spin weight table.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.LuauLoot
{
public class LuauLootSlotEnums {
    public const int SYMBOL_WILD = 0;
    public const int SYMBOL_SURFER = 1;
    public const int SYMBOL_HULAGIRL = 2;
    public const int SYMBOL_LEI = 3;
    public const int SYMBOL_PARROTS = 4;
    public const int SYMBOL_TIKI = 5;
    public const int SYMBOL_COCONUT = 6;
    public const int SYMBOL_SHELL = 7;
    public const int SYMBOL_MANGO = 8;
    public const int SYMBOL_PINEAPPLE = 9;
    public const int SYMBOL_BONUS = 10;

    /// <summary>
    /// Equals the highest symbol ID plus one. The asset map's symbol path and animation arrays also
    /// have 11 entries.
    /// </summary>
    public const int SYMBOL_COUNT = 11;

    public const int SUB_INITIAL = 0;
    public const int SUB_TRANS_IN_WAIT = 1;
    public const int SUB_C2C_WAIT = 2;

    public const int NUM_PAYCHARTS = 3;

	/// <summary>
	/// Ten IDs, one for each unordered pair of the five reels; GetFirstWildReel and
	/// GetSecondWildReel turn each into two zero-based reel indexes.
	/// </summary>
	public const int DFRW_ONE_TWO = 0;
	public const int DFRW_ONE_THREE = 1;
	public const int DFRW_ONE_FOUR = 2;
	public const int DFRW_ONE_FIVE = 3;
	public const int DFRW_TWO_THREE = 4;
	public const int DFRW_TWO_FOUR = 5;
	public const int DFRW_TWO_FIVE = 6;
	public const int DFRW_THREE_FOUR = 7;
	public const int DFRW_THREE_FIVE = 8;
	public const int DFRW_FOUR_FIVE = 9;

}
}
