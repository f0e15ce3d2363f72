/*
 * Integer IDs for the symbols and reel sets, used directly as array indexes into pay tables and
 * reel probability sets.
 */
namespace RENNOTIA.Foundation.Slot.Voodoo
{
    public class VoodooSlotEnums
    {
        //
        // Symbols
        //
        public const int SYMBOL_WILD = 0;
        public const int SYMBOL_A = 1;
        public const int SYMBOL_B = 2;
        public const int SYMBOL_C = 3;
        public const int SYMBOL_D = 4;
        public const int SYMBOL_E = 5;
        public const int SYMBOL_F = 6;
        public const int SYMBOL_G = 7;
        public const int SYMBOL_H = 8;
        public const int SYMBOL_BONUS = 9;
        public const int SYMBOL_SCATTER = 10;

        /// <summary>
        /// Symbol IDs run 0 through 10, and this count bounds the pay-loading loop.
        /// </summary>
        public const int SYMBOL_COUNT = 11;


		// --- Reel Sets ---
		public const int REEL_SET_MAIN = 0;
		public const int REEL_SET_FREE = 1;
		/// <summary>
		/// Sizes the reel-set probability array.
		/// </summary>
		public const int REEL_SET_COUNT = 2;
    }
}
