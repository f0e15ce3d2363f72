/*
 * Supplies the Roman Dynasty reel probability tables and free-spin counts. Main-game tables go
 * into iReelProbs slot 0 and free-spin tables into slot 1, each fetched from mathLoader by name.
 * Any bonus-symbol count other than three, four or five awards zero spins.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.RomanDynasty
{
    public class RomanDynasty96Percent : RomanDynastyMathClass
    {
        public RomanDynasty96Percent()
        {
        }

        protected override void CreateReelProbs()
        {
            iReelProbs[0] = mathLoader.GetReelProbs("Main");
        }

        protected override void CreateFreeSpinReelProbs()
        {
            iReelProbs[1] = mathLoader.GetReelProbs("Free");
        }

        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            switch (nBonusSymbols)
            {
                case 3: return 10;
                case 4: return 12;
                case 5: return 15;
                default: return 0;
            }
        }

        /// <summary>
        /// A retrigger awards fewer spins than the initial trigger for the same count, e.g. three
        /// bonus symbols give 5 here against 10 initially.
        /// </summary>
        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
        {
            switch (nBonusSymbols)
            {
                case 3: return 5;
                case 4: return 7;
                case 5: return 10;
                default: return 0;
            }
        }
    }
}
