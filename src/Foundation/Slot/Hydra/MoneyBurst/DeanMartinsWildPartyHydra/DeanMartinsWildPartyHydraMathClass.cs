/*
 * Loads the reel probability tables for a slot game and keeps a separate deep copy of each: the
 * "Main" table in slot 0, the "Free" table in slot 1 and the "Main" table again in slot 2.
 * SetReelProbs writes the copies back into the live tables every time it runs. It also gives the
 * free spin awards for initial triggers and retriggers.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.DeanMartinsWildPartyHydra
{
    public class DeanMartinsWildPartyHydraMathClass : HydraMoneyBurstMathClass
    {
        public DeanMartinsWildPartyHydraMathClass()
        {
        }

        protected override void CreateReelProbs()
        {
            // The base call runs first, so the "Main" table loaded next replaces whatever it put
            // in slot 0.
            base.CreateReelProbs();
            iReelProbs[0] = mathLoader.GetReelProbs("Main");
            // Each row gets a new array, so later writes into iReelProbs[0] leave the copy
            // unchanged.
            iReelProbsCopy[0] = new int[iReelProbs[0].Length][];
            for (int i = 0; i < iReelProbs[0].Length; ++i)
            {
                iReelProbsCopy[0][i] = new int[iReelProbs[0][i].Length];
                for (int j = 0; j < iReelProbs[0][i].Length; ++j)
                {
                    iReelProbsCopy[0][i][j] = iReelProbs[0][i][j];
                }
            }
        }

        protected override void CreateFreeSpinReelProbs()
        {
            base.CreateFreeSpinReelProbs();
            iReelProbs[1] = mathLoader.GetReelProbs("Free");
            // Slot 2 holds the "Main" table again, with its own separate copy below.
            iReelProbs[2] = mathLoader.GetReelProbs("Main");

            iReelProbsCopy[1] = new int[iReelProbs[1].Length][];
            iReelProbsCopy[2] = new int[iReelProbs[2].Length][];

            for (int i = 0; i < iReelProbs[1].Length; ++i)
            {
                iReelProbsCopy[1][i] = new int[iReelProbs[1][i].Length];
                for (int j = 0; j < iReelProbs[1][i].Length; ++j)
                {
                    iReelProbsCopy[1][i][j] = iReelProbs[1][i][j];
                }
            }

            for (int i = 0; i < iReelProbs[2].Length; ++i)
            {
                iReelProbsCopy[2][i] = new int[iReelProbs[2][i].Length];
                for (int j = 0; j < iReelProbs[2][i].Length; ++j)
                {
                    iReelProbsCopy[2][i][j] = iReelProbs[2][i][j];
                }
            }
        }

        protected override void SetReelProbs(bool bDoingFreeSpins)
        {
            base.SetReelProbs(bDoingFreeSpins);

            // Runs after the base call, so the copies overwrite anything it set in tables 0 to 2.
            // It expects both Create methods to have filled all three tables and copies.
            for (int k = 0; k < 3; ++k)
            {
                for (int i = 0; i < iReelProbs[k].Length; ++i)
                {
                    for (int j = 0; j < iReelProbs[k][i].Length; ++j)
                    {
                        iReelProbs[k][i][j] = iReelProbsCopy[k][i][j];
                    }
                }
            }
        }

        public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
        {
            // For example, 2 bonus symbols give 5 spins, 3 give 20, and 4 fall through and give 0.
            switch (nBonusSymbols)
            {
                case 1:
                case 2:
			        return 5;
                case 3:
                    return 20;
            }

            return 0;
        }

        public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
        {
            // The retrigger award is 5 whatever the symbol count.
            return 5;
        }
    }
}
