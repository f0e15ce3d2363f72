/*
 * Supplies one payout setup for the Great Eagle Returns game by filling hooks of its base math
 * class. Reel probabilities come from the shared math loader: base-game data goes into slot 0 and
 * free-spin data into slot 1 of the inherited array. Bonus-symbol counts map to free-spin awards,
 * and retriggers use the same table as the first award.
 */
using RENNOTIA.Gameplay.Slot.Math;
using Com.LanlaNex.SGSlot.Common.Gameplay.Framework.Client.Serialized;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.GreatEagleReturns
{
    /// <summary>
    /// Game math
    /// </summary>
    public class GreatEagleReturns96Percent : GreatEagleReturnsMathClass
    {
        /// <summary>
        /// creaate base game probs
        /// </summary>
        protected override void CreateReelProbs()
        {
            // Slot 0 is the base game; the free-spin override below fills slot 1.
            iReelProbs[0] = mathLoader.GetReelProbs("Main");
        }

        /// <summary>
        /// create free spin probabilities
        /// </summary>
        protected override void CreateFreeSpinReelProbs()
        {
            iReelProbs[1] = mathLoader.GetReelProbs("Free");
        }

        /// <summary>
        /// create initial free spins
        /// </summary>
        /// <param name="nBonusSymbols"></param>
        /// <returns></returns>
        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            // For example, 4 bonus symbols award 25 spins, while any count outside 3 to 5 awards
            // none.
            switch (nBonusSymbols)
            {
                case 3:
                    return 10;
                case 4:
                    return 25;
                case 5:
                    return 100;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// create retrigger spins
        /// </summary>
        /// <param name="nBonusSymbols"></param>
        /// <returns></returns>
        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
        {
            // A retrigger follows the initial-award table exactly: 3, 4 or 5 symbols give 10, 25
            // or 100 spins.
            switch (nBonusSymbols)
            {
                case 3:
                    return 10;
                case 4:
                    return 25;
                case 5:
                    return 100;
                default:
                    return 0;
            }
        }
    }
}
