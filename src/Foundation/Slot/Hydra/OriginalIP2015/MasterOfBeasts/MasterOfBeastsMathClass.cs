namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.MasterOfBeasts
{
    //math for game
    public class MasterOfBeastsMathClass : PhantomMathModel
    {
        public MasterOfBeastsMathClass()
        {
        }

        //overridden to create reelProbs
        public override void InitMathVars()
        {
            // One slot per reel set, indexed by REEL_SET_MAIN (0) and REEL_SET_FREE (1).
            iReelProbs = new int[2][][];

            m_iNumberOfReels = 5;

            int i;
            PhantomArrayList<int> freeSpins = mathLoader.GetValueTable("Free_Spins_Awarded");
            nFreeSpins = new int[freeSpins.Size()];
            for (i = 0; i < freeSpins.Size(); ++i)
            {
                nFreeSpins[i] = freeSpins.At(i);
            }

            base.InitMathVars();
        }

        //get all the reelProbs in case we need to change between different sets
        public int[][] GetReelProbsForSet(int iReelSetID)
        {
            // iReelSetID must be 0 or 1, or this throws. A set's entry stays null until its Create
            // method has run.
            return iReelProbs[iReelSetID];
        }

        //Create reelProbs for the main game
        protected override void CreateReelProbs()
        {
            iReelProbs[(int)MasterOfBeastsSlotEnums.REEL_SET_MAIN] = mathLoader.GetReelProbs("Main");
        }

        //Create reelProbs for the freeSpins game
        protected override void CreateFreeSpinReelProbs()
        {
            iReelProbs[(int)MasterOfBeastsSlotEnums.REEL_SET_FREE] = mathLoader.GetReelProbs("Free");
        }

        //retrieves 'Tarzan and Jane anypay' values
        public int[] GetTarzanJaneAnyPay()
        {
            // A new array is built on each call, so callers may change it freely. The first two
            // entries pay nothing.
            return new int[] { 0, 0, 75, 150, 500 };
        }
    }
}
