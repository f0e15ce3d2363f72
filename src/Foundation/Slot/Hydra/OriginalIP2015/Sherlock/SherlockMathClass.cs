/*
 * Supplies the math for a five-reel slot. It loads six reel probability tables, one main and five
 * free spin sets, plus a symbol pay table through the inherited mathLoader. It also answers free
 * spin questions with fixed lookups and random picks. InitMathVars sizes the reel table array and
 * sets the reel count, and the creation methods and InitSymbolPays both rely on that. The random
 * wild pickers draw with UnityEngine.Random and redraw repeats until every position they return is
 * distinct.
 */
using UnityEngine;
using System;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.Sherlock
{
	/*=========================================
    =    			SherlockMathClass            =
    =========================================*/
	public class SherlockMathClass : PhantomMathModel
	{
		/*---------------------------------------------------------------
        |   CONSTRUCTOR                                                    
        ---------------------------------------------------------------*/
		public SherlockMathClass()
		{
		}

		/// <summary>
		/// Inis the math variables.
		/// </summary>
		public override void InitMathVars()
		{
			// The outer array is sized before the base call because CreateReelProbs and
			// CreateFreeSpinReelProbs store into it by REEL_SET_* index, and REEL_SET_COUNT of 6
			// gives slots 0 to 5.
			iReelProbs = new int[ SherlockSlotEnums.REEL_SET_COUNT ][][];	// one main reel set and five free spin reel sets
			
			// InitSymbolPays copies pays only for reels 0 to m_iNumberOfReels - 1, so this count
			// decides how many columns of the caller's table are filled.
			m_iNumberOfReels = 5;
			
			base.InitMathVars();
		}
		
		/// <summary>
		/// get the reel prob array set
		/// </summary>
		/// <returns>The reel probs for set.</returns>
		/// <param name="iReelSetID">I reel set i.</param>
		public int[][] GetReelProbsForSet( int iReelSetID )
		{
			// Any index outside 0 to 5 throws IndexOutOfRangeException, and a set whose creation
			// method has not yet run comes back null.
			return( iReelProbs[ iReelSetID ] );
		}
		
		
		/// <summary>
		/// Create the reel probability tables
		/// </summary>
		protected override void CreateReelProbs()
		{
			iReelProbs[SherlockSlotEnums.REEL_SET_MAIN]	 = mathLoader.GetReelProbs("Main");
		}
		
		protected override void CreateFreeSpinReelProbs()
		{
			// Each table goes into the slot of its matching REEL_SET_FREE_* constant, so the five
			// free spin sets sit at indices 1 to 5.
			iReelProbs[SherlockSlotEnums.REEL_SET_FREE_GHASTLY]	 = mathLoader.GetReelProbs("FSReelsGhastly");
			iReelProbs[SherlockSlotEnums.REEL_SET_FREE_STORMY]	 = mathLoader.GetReelProbs("FSReelsStormy");
			iReelProbs[SherlockSlotEnums.REEL_SET_FREE_FOGGY]	 = mathLoader.GetReelProbs("FSReelsFoggy");
			iReelProbs[SherlockSlotEnums.REEL_SET_FREE_SUPERNATURAL]	 = mathLoader.GetReelProbs("FSReelsSupernatural");
			iReelProbs[SherlockSlotEnums.REEL_SET_FREE_SILENT]	 = mathLoader.GetReelProbs("FSReelsSilent");
		}

		/// <summary>
		/// Inis the Symbol pays.
		/// </summary>
		/// <param name="slotGameSymbolPays">Slot game symbol pays.</param>
		public override void InitSymbolPays( int[][] slotGameSymbolPays )
		{
			// Only the first 33 rows of pay array 0 are registered, one per symbol id below
			// SYMBOL_COUNT, so the loaded array needs at least 33 rows.
			int[][] symbolPayArray = mathLoader.GetSymbolPayArray(0);
			
			for( int i=0; i<33; i++ )
			{
				AddSymbolPay( i, symbolPayArray[i] );
			}
			
			// slotGameSymbolPays is an output that must already hold MAX_SYMBOL_COUNT rows of at
			// least five entries, and each cell receives GetSymbolPay for that symbol and reel.
			for( int iSymbol = 0; iSymbol < MAX_SYMBOL_COUNT; iSymbol++ )
			{
				for( int iReel = 0; iReel < m_iNumberOfReels; iReel++ )
				{
					slotGameSymbolPays[ iSymbol ][ iReel ] = GetSymbolPay( iSymbol, iReel );
				}
			}
		}
		
		
		
		public int[] GetScatterPay()
		{
			// A new 20-entry array is built on every call, so callers may change it freely; its
			// values step to 5 at index 4, to 20 at index 9 and to 100 at index 15.
			int[] ret = { 0, 0, 0, 0, 5, 5, 5, 5, 5, 20, 20, 20, 20, 20, 20, 100, 100, 100, 100, 100 };
			return ret;
		}
		
		public override int GetNumberOfInitialFreeSpins( int iReelThreeBonusSymbolType )
		{
			// For example FOGGY (2) gives 10 spins, and any value outside 0 to 4 gives 0.
			switch( iReelThreeBonusSymbolType )
			{
			case SherlockSlotEnums.BONUS_SYMBOL_TYPE_REEL_1_GHASTLY:	 return 5;
			case SherlockSlotEnums.BONUS_SYMBOL_TYPE_REEL_1_STORMY:	 return 7;
			case SherlockSlotEnums.BONUS_SYMBOL_TYPE_REEL_1_FOGGY:	 return 10;
			case SherlockSlotEnums.BONUS_SYMBOL_TYPE_REEL_1_SUPERNATURAL:	 return 15;
			case SherlockSlotEnums.BONUS_SYMBOL_TYPE_REEL_1_SILENT:	 return 20;
			default:	 return 0;
			}
			
		}
		
		public int GetMultiplierForFreeSpins( int iReelFiveBonusSymbolType )
		{
			// For example TERROR (3) gives 10, and an unknown value gives 0 rather than 1.
			switch( iReelFiveBonusSymbolType )
			{
			case SherlockSlotEnums.BONUS_SYMBOL_TYPE_REEL_5_FEAR:	 return 2;
			case SherlockSlotEnums.BONUS_SYMBOL_TYPE_REEL_5_MAJESTY:	 return 3;
			case SherlockSlotEnums.BONUS_SYMBOL_TYPE_REEL_5_MYSTERY:	 return 5;
			case SherlockSlotEnums.BONUS_SYMBOL_TYPE_REEL_5_TERROR:	 return 10;
			case SherlockSlotEnums.BONUS_SYMBOL_TYPE_REEL_5_MURDER:	 return 15;
			default:	 return 0;
			}
		}
		
		public PhantomArrayList< int > GetListOfFullReelWildsToUseThisFreeSpin()
		{
			PhantomArrayList< int > listOfWilds = new PhantomArrayList<int>();
			
			// This count must stay at most 5, because only five distinct reels exist and the retry
			// loop would otherwise never find an unused one.
			int iNumFulleelWilds = GetNumberOfFullReelWildsThisSpin();
			
			// The int overload of Random.Range excludes its upper bound, so reels come from 0 to
			// 4.
			int iReel = UnityEngine.Random.Range( 0, 5 );
			
			for( int iCounter = 0; iCounter < iNumFulleelWilds; iCounter++ )
			{
				while( DoesOurFullReelWildsListAlreadyContainThisReel( listOfWilds, iReel ) == true )
				{
					iReel = UnityEngine.Random.Range( 0, 5 );
				}
				
				listOfWilds.Add( iReel );
			}
			
			return( listOfWilds );
		}
		
		private bool DoesOurFullReelWildsListAlreadyContainThisReel( PhantomArrayList< int > list, int iReel )
		{
			for( int iListCounter = 0; iListCounter < list.Size(); iListCounter++ )
			{
				if( list.At( iListCounter ) == iReel )
				{
					return( true );
				}
			}
			
			return( false );
		}
		
		private int GetNumberOfFullReelWildsThisSpin()
		{
			return 1;
		}
		
		public  PhantomArrayList<SlotSymbolPosition>  GetListOfSupernaturalWildsThisSpin()
		{
			PhantomArrayList< SlotSymbolPosition > listOfWilds = new PhantomArrayList<SlotSymbolPosition>();
			
			// The count is 0 to 5, and with 0 the loop is skipped and an empty list is returned.
			int iNumNormalWilds = GetNumberOfSupernaturalWildsThisSpin();
			
			for( int iCounter = 0; iCounter < iNumNormalWilds; iCounter++ )
			{
				int iReel = UnityEngine.Random.Range( 0, 5 );
				// Rows 1 to 4 and reels 0 to 4 give 20 cells, so five wilds at most always leave a
				// free cell for the redraw loop.
				int iRow = UnityEngine.Random.Range( 1, 5 );
				
				while( DoWeAlreadyHaveThisWildPositionInOurList( listOfWilds, iReel, iRow ) == true )
				{
					iReel = UnityEngine.Random.Range( 0, 5 );
					iRow = UnityEngine.Random.Range( 1, 5 );
				}
				
				listOfWilds.Add( new SlotSymbolPosition( iReel, iRow ) );
			}
			
			return( listOfWilds );
		}
		
		private bool DoWeAlreadyHaveThisWildPositionInOurList( PhantomArrayList< SlotSymbolPosition > listOfWilds, int iReel, int iRow )
		{
			for( int iWildCounter = 0; iWildCounter < listOfWilds.Size(); iWildCounter++ )
			{
				SlotSymbolPosition tempPos = listOfWilds.At( iWildCounter );
				
				if( tempPos.reel == iReel && tempPos.row == iRow )
				{
					return( true );
				}
			}
			
			return( false );
		}
		
		private int GetNumberOfSupernaturalWildsThisSpin()
		{
			// The upper bound is exclusive, so this yields 0 to 5 inclusive.
			return( UnityEngine.Random.Range( 0, 6 ) );
		}
    }
}
