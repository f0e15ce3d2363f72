/*
 * Builds reel strips for a game whose placeholder clump symbols are replaced per spin by concrete
 * symbols. InitMathVars loads, per mode, a small and a large symbol reference table plus trigger
 * pays and free-spin counts, and InitWeightTables loads one index picker per mode. CreateReelProbs
 * and CreateFreeSpinReelProbs keep a separate copy of each mode's loaded strips. SetReelProbs
 * picks one index, takes the paired small and large base symbols at it, and rewrites the working
 * strips from the copy so placeholders are resolved afresh each time.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss
{
	public class KissHydraMathClass : HydraColossalMathClass
	{
		/// <summary>
		/// Chosen base symbols for the current refresh: index 0 small (reels 0 to 4), index 1 large
		/// (later reels).
		/// </summary>
		protected int[] iTempClump;
		private PhantomWeightTable[] pwt_SymbolChoiceIndex;
		/// <summary>
		/// Index [0] is the small table and [1] the large table; the same random index reads both,
		/// so their entries line up as pairs.
		/// </summary>
		private int[][] mainSymbolReference;
		private int[][] freeSpinSymbolReference;
		private int[] freeSpinTriggerPay;
		
		public KissHydraMathClass()
		{
            
        }

		public override void InitMathVars()
		{
			iTempClump = new int[ 2 ];
			mainSymbolReference = new int[ 2 ][];
			freeSpinSymbolReference = new int[ 2 ][];
			int i;
			
			PhantomArrayList<int> mainSmallClumpIdRef = mathLoader.GetValueTable( "SmallArray_Symbol" );
			PhantomArrayList<int> mainLargeClumpIdRef = mathLoader.GetValueTable( "LargeArray_Symbol" );
			PhantomArrayList<int> freeSmallClumpIdRef = mathLoader.GetValueTable( "FSSmallArray_Symbol" );
			PhantomArrayList<int> freeLargeClumpIdRef = mathLoader.GetValueTable( "FSLargeArray_Symbol" );
			
			// Each reference table must hold an entry for every id its mode's weight table can
			// return.
			mainSymbolReference[ 0 ] = new int[ mainSmallClumpIdRef.Size() ];
			mainSymbolReference[ 1 ] = new int[ mainLargeClumpIdRef.Size() ];
			freeSpinSymbolReference[ 0 ] = new int[ freeSmallClumpIdRef.Size() ];
			freeSpinSymbolReference[ 1 ] = new int[ freeLargeClumpIdRef.Size() ];

			for( i = 0; i < mainSmallClumpIdRef.Size(); ++i )
			{
				mainSymbolReference[ 0 ][i] =  mainSmallClumpIdRef.At( i );
			}
			for( i = 0; i < mainLargeClumpIdRef.Size(); ++i )
			{
				mainSymbolReference[ 1 ][i] =  mainLargeClumpIdRef.At( i );
			}
			for( i = 0; i < freeSmallClumpIdRef.Size(); ++i )
			{
				freeSpinSymbolReference[ 0 ][i] =  freeSmallClumpIdRef.At( i );
			}
			for( i = 0; i < freeLargeClumpIdRef.Size(); ++i )
			{
				freeSpinSymbolReference[ 1 ][i] =  freeLargeClumpIdRef.At( i );
			}
			
			PhantomArrayList<int> FreeSpinPayTable = mathLoader.GetValueTable( "FreeSpins_TrigPay" );
			freeSpinTriggerPay = new int[ FreeSpinPayTable.Size() ];
			for( i = 0; i < FreeSpinPayTable.Size(); ++i )
			{
				freeSpinTriggerPay[ i ] = FreeSpinPayTable.At( i );
			}
			
			PhantomArrayList<int> FreeSpinGameTable = mathLoader.GetValueTable( "FreeSpins" );
			
			nFreeSpins = new int[ FreeSpinGameTable.Size() ];
			for( i = 0; i < FreeSpinGameTable.Size(); ++i )
			{
				nFreeSpins[ i ] = FreeSpinGameTable.At( i );
			}
			base.InitMathVars();
		}
		
		public override void InitWeightTables()
		{
			base.InitWeightTables();
			pwt_SymbolChoiceIndex = new PhantomWeightTable[ 2 ];
			pwt_SymbolChoiceIndex[ 0 ] = mathLoader.GetWeightTable( "SymbolChoice_Index" ); // Main symbol array index selector
			pwt_SymbolChoiceIndex[ 1 ] = mathLoader.GetWeightTable( "FSSymbolChoice_Index" ); // FreeSpin symbol array index selector
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[ 0 ] = mathLoader.GetReelProbs( "Main" );
			// A new array per reel, so SetReelProbs can overwrite iReelProbs while still reading
			// the original placeholders here.
			iReelProbsCopy[ 0 ] = new int[ iReelProbs[ 0 ].Length ][];
			for( int reel = 0; reel < iReelProbs[ 0 ].Length; reel++ )
			{
				iReelProbsCopy[ 0 ][ reel ] = new int[ iReelProbs[ 0 ][ reel ].Length ];
				for( int posn = 0; posn < iReelProbs[ 0 ][ reel ].Length; posn++ )
				{
					iReelProbsCopy[ 0 ][ reel ][ posn ] = iReelProbs[ 0 ][ reel ][ posn ];
				}
			}
		}
		
		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[ 1 ] = mathLoader.GetReelProbs( "Free" );
			iReelProbsCopy[ 1 ] = new int[ iReelProbs[ 1 ].Length ][];
			for( int reel = 0; reel < iReelProbs[ 1 ].Length; reel++ )
			{
				iReelProbsCopy[ 1 ][ reel ] = new int[ iReelProbs[ 1 ][ reel ].Length ];
				for( int posn = 0; posn < iReelProbs[ 1 ][ reel ].Length; posn++ )
				{
					iReelProbsCopy[ 1 ][ reel ][ posn ] = iReelProbs[ 1 ][ reel ][ posn ];
				}
			}
		}

		protected override void SetReelProbs( bool bDoingFreeSpins )
		{
			base.SetReelProbs( bDoingFreeSpins );			
			
            int reelID;
            int symbolID;
            int iArrayIndex = bDoingFreeSpins ? 1 : 0;
			
			// The pick is made once per refresh, so every clump on every reel of the mode resolves
			// from the same pair.
			SetTempClump( bDoingFreeSpins );
			
			for( reelID = 0; reelID < iReelProbs[ iArrayIndex ].Length; reelID++ )
			{
				for( symbolID = 0; symbolID < iReelProbs[ iArrayIndex ][ reelID ].Length; symbolID++ )
				{
					// Reading from the copy means earlier substitutions are never fed back in.
					iReelProbs[ iArrayIndex ][ reelID ][ symbolID ] = GetClumpSymbol( iReelProbsCopy[ iArrayIndex ][ reelID ][ symbolID ], reelID );
				}
			}
			
		}
		
		protected void SetTempClump( bool bDoingFreeSpins )
		{
			int iArrayIndex = bDoingFreeSpins ? 1 : 0;
			int randomIndexNumber = pwt_SymbolChoiceIndex[ iArrayIndex ].GetRandomID();
			int idx_small = 0, idx_large = 1;
			
			iTempClump[ idx_small ] = bDoingFreeSpins ? freeSpinSymbolReference[ idx_small ][ randomIndexNumber ] : mainSymbolReference[ idx_small ][ randomIndexNumber ];
			iTempClump[ idx_large ] = bDoingFreeSpins ? freeSpinSymbolReference[ idx_large ][ randomIndexNumber ] : mainSymbolReference[ idx_large ][ randomIndexNumber ];
		}
		
		protected int GetTempClump( int iArrayIndex )
		{
			return iTempClump[ iArrayIndex ];
		}

		protected override int GetClumpSymbol( int iSymbolIndex, int iReelId )
		{
			int iSymbol;

			// Reels 0 to 4 use the small choice and reel 5 onward the large one.
			int iArrayIndex = ( iReelId < 5 ) ? 0 : 1;
			
			if( IsClumpSymbol( iSymbolIndex ) )
			{
				iSymbol = GetTempClump( iArrayIndex );
				// Regular clump symbols start at 19, colossal clump symbols at 50
				if( iSymbol == 1 || iSymbol == 5 )
				{
					// With a chosen small symbol of 5 and placeholder 21, the result is 5 + 21 -
					// 19 = 7; a large choice of 24 with placeholder 53 gives 24 + 53 - 50 = 27.
					iSymbol += iSymbolIndex - 19;
				}
				else if( iSymbol == 24 || iSymbol == 32 )
				{
					iSymbol += iSymbolIndex - 50;
				}
			}
			else
			{
				// Any chosen value other than 1, 5, 24 or 32 is returned unchanged whatever the
				// placeholder.
				iSymbol = iSymbolIndex;
			}
			
			return iSymbol;
		}

		protected bool IsMainClumpSymbol( int iClumpIndex )
		{
			// Main placeholders are 19 to 22 and colossal placeholders 50 to 57.
			return ( iClumpIndex == 19 ||
					 iClumpIndex == 20 ||
					 iClumpIndex == 21 ||
					 iClumpIndex == 22 );
		}
		protected bool IsColossalClumpSymbol( int iClumpIndex )
		{
			return ( iClumpIndex == 50 ||
					 iClumpIndex == 51 ||
			         iClumpIndex == 52 ||
			         iClumpIndex == 53 ||
			         iClumpIndex == 54 ||
			         iClumpIndex == 55 ||
			         iClumpIndex == 56 ||
			         iClumpIndex == 57 );
		}
		
		protected bool IsClumpSymbol( int iClumpIndex )
		{
			return ( IsMainClumpSymbol( iClumpIndex ) || IsColossalClumpSymbol( iClumpIndex ) );
		}

		public override int GetNumberOfRetriggerFreeSpins( int nBonusSymbols )
		{
			// A retrigger awards the same count as an initial trigger with that many bonus
			// symbols.
			return GetNumberOfInitialFreeSpins( nBonusSymbols );
		}

        public override void InitSymbolPays( int[][] slotGameSymbolPays )
        {
            int[][] symbolPaytable = mathLoader.GetSymbolPayArray(0);
            // Registers pays for ids 0 to 57, which covers the colossal placeholder range.
            for (int symbolID = 0; symbolID < 58; symbolID++)
            {
                AddSymbolPay(symbolID, symbolPaytable[symbolID]);
            }
            // The caller's array must already be sized for MAX_SYMBOL_COUNT symbols and
            // m_iNumberOfReels reels.
            for (int symbol = 0; symbol < MAX_SYMBOL_COUNT; ++symbol)
            {
                for (int reelID = 0; reelID < m_iNumberOfReels; ++reelID)
                {
                    slotGameSymbolPays[symbol][reelID] = GetSymbolPay(symbol, reelID);
                }
            }
        }
		
		protected override bool IsMainBonusSymbol( int iSymbolID )
		{
			// Symbols 17 and 18 are the main bonus symbols, 48 and 49 the colossal ones.
			return ( iSymbolID == 17 || iSymbolID == 18 );
		}
		protected override bool IsColossalBonusSymbol( int iSymbolID )
		{
			return ( iSymbolID == 48 || iSymbolID == 49 );
		}

        // Returns the free spin trigger pays as the scatter payout, whatever the symbol
        public override int[] GetScatterPayout(int iSymbolID)
        {
            // The stored array itself is returned, so a caller that edits it changes the pays for
            // every later call.
            return freeSpinTriggerPay;
        }
	}
}
