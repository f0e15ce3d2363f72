/*
 * Supplies a CheersMathClass variant whose only change is what its weight tables hold:
 * InitWeightTables replaces the clump-symbol table and the wheel-stop table with newly built ones.
 */
using RENNOTIA.Foundation.Slot.Hydra.Cheers;

namespace RENNOTIA.Foundation.Slot.Hydra.Cheers
{
    public class Cheers96Percent : CheersMathClass
    {
        #region Constructors
        /// <summary>
        /// Adds no setup of its own and leaves all construction to the base constructor.
        /// </summary>
        public Cheers96Percent( ) : base( )
        {
        }
        #endregion

        #region Initialize Weight Tables
        public override void InitWeightTables( )
        {
            #region Clump Symbol Weights
            // Keys 1 through 6 each get weight 1, so no clump symbol is weighted above another.
            pwtClumpSymbolWeights = new PhantomWeightTable( );
            pwtClumpSymbolWeights.Add(1, 1);
            pwtClumpSymbolWeights.Add(2, 1);
            pwtClumpSymbolWeights.Add(3, 1);
            pwtClumpSymbolWeights.Add(4, 1);
            pwtClumpSymbolWeights.Add(5, 1);
            pwtClumpSymbolWeights.Add(6, 1);
            #endregion
            
            // Covers stops 0 through 23 with one entry each; the 24 weights sum to 10000, so stop
            // 21's weight of 1500 is 15% of the total.
            pwtWheelStops   = new PhantomWeightTable();
            pwtWheelStops.Add(0, 35);
            pwtWheelStops.Add(1, 210);
            pwtWheelStops.Add(2, 84);
            pwtWheelStops.Add(3, 1160);
            pwtWheelStops.Add(4, 1125);
            pwtWheelStops.Add(5, 355);
            pwtWheelStops.Add(6, 575);
            pwtWheelStops.Add(7, 84);
            pwtWheelStops.Add(8, 35);
            pwtWheelStops.Add(9, 210);
            pwtWheelStops.Add(10, 83);
            pwtWheelStops.Add(11, 610);
            pwtWheelStops.Add(12, 750);
            pwtWheelStops.Add(13, 345);
            pwtWheelStops.Add(14, 33);
            pwtWheelStops.Add(15, 130);
            pwtWheelStops.Add(16, 30);
            pwtWheelStops.Add(17, 180);
            pwtWheelStops.Add(18, 83);
            pwtWheelStops.Add(19, 550);
            pwtWheelStops.Add(20, 1125);
            pwtWheelStops.Add(21, 1500);
            pwtWheelStops.Add(22, 575);
            pwtWheelStops.Add(23, 133);
        }
        #endregion
    }
}
