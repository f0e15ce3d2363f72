/*
 * Math model for a three-reel slot. InitMathVars sets the reel count and builds one weight table
 * per reel. InitReelProbs loads 22-entry reel strips and randomizes their positions, and
 * InitSymbolPays fills the caller's paytable. GetRandomReelStop draws a weighted stop per reel,
 * GetWildMultiplier scales a line by its wilds, and SymbolCountsAsSymbol with GetAnyBarPay let the
 * 10x, 20x and 40x symbols mix. InitMathVars must run before GetRandomReelStop, which reads the
 * tables it builds.
 */
using UnityEngine;
using System;
using PhantomMath;
using RENNOTIA.Foundation.Slot.WildZone;

namespace RENNOTIA.Foundation.Slot.WildZone
{
	public class WildZoneOBDEREL90Percent : WildZoneSlotGame.WildZoneMathClass
	{
		/// <summary>
		/// One table per reel, filled as (ID, weight) pairs whose IDs are strip positions; if draws
		/// follow weight, a weight-7 ID on reel 0 comes up 7 times in 70.
		/// </summary>
		private PhantomWeightTable [] pwtReelStops;
		
		public WildZoneOBDEREL90Percent () {}
	
		public override void InitMathVars() 
		{
		
			m_iNumberOfReels = 3;
			// InitWeightTables reads m_iNumberOfReels, so the count has to be set first.
			InitWeightTables();
		
			return;	
		}
	
		public override void InitWeightTables() 
		{
			int loop;
			
			// Sized for three reels whatever m_iNumberOfReels holds, so the loop below relies on
			// that count being at most 3.
			pwtReelStops = new PhantomWeightTable[3];
		
			for( loop = 0; loop < m_iNumberOfReels; loop++ )
				pwtReelStops[loop] = new PhantomWeightTable();
			
			// Each reel gets IDs 0 to 21, one per position, so the tables must stay as long as the
			// 22-entry strips in SetReelProbs; reel 0 weights total 70.
			pwtReelStops[0].Add( 0, 1 );
			pwtReelStops[0].Add( 1, 1 );
			pwtReelStops[0].Add( 2, 1 );
			pwtReelStops[0].Add( 3, 1 );
			pwtReelStops[0].Add( 4, 1 );
			pwtReelStops[0].Add( 5, 3 );
			pwtReelStops[0].Add( 6, 7 );
			pwtReelStops[0].Add( 7, 7 );
			pwtReelStops[0].Add( 8, 7 );
			pwtReelStops[0].Add( 9, 7 );
			pwtReelStops[0].Add(10, 7 );
			pwtReelStops[0].Add(11, 7 );
			pwtReelStops[0].Add(12, 3 );
			pwtReelStops[0].Add(13, 3 );
			pwtReelStops[0].Add(14, 3 );
			pwtReelStops[0].Add(15, 3 );
			pwtReelStops[0].Add(16, 3 );
			pwtReelStops[0].Add(17, 1);
			pwtReelStops[0].Add(18, 1);
			pwtReelStops[0].Add(19, 1);
			pwtReelStops[0].Add(20, 1);
			pwtReelStops[0].Add(21, 1);
			
			// Reel 1 weights total 76, with the heaviest weight, 8, on IDs 14 to 19.
			pwtReelStops[1].Add( 0, 3 );
			pwtReelStops[1].Add( 1, 3 );
			pwtReelStops[1].Add( 2, 3 );
			pwtReelStops[1].Add( 3, 1 );
			pwtReelStops[1].Add( 4, 1 );
			pwtReelStops[1].Add( 5, 1 );
			pwtReelStops[1].Add( 6, 1 );
			pwtReelStops[1].Add( 7, 1 );
			pwtReelStops[1].Add( 8, 1 );
			pwtReelStops[1].Add( 9, 1 );
			pwtReelStops[1].Add(10, 1 );
			pwtReelStops[1].Add(11, 1 );
			pwtReelStops[1].Add(12, 1 );
			pwtReelStops[1].Add(13, 3 );
			pwtReelStops[1].Add(14, 8 );
			pwtReelStops[1].Add(15, 8 );
			pwtReelStops[1].Add(16, 8 );
			pwtReelStops[1].Add(17, 8 );
			pwtReelStops[1].Add(18, 8 );
			pwtReelStops[1].Add(19, 8 );
			pwtReelStops[1].Add(20, 3 );
			pwtReelStops[1].Add(21, 3 );
			
						
			// Reel 2 weights total 82.
			pwtReelStops[2].Add( 0, 5 );
			pwtReelStops[2].Add( 1, 5 );
			pwtReelStops[2].Add( 2, 5 );
			pwtReelStops[2].Add( 3, 1 );
			pwtReelStops[2].Add( 4, 1 );
			pwtReelStops[2].Add( 5, 1 );
			pwtReelStops[2].Add( 6, 1 );
			pwtReelStops[2].Add( 7, 1 );
			pwtReelStops[2].Add( 8, 1 );
			pwtReelStops[2].Add( 9, 1 );
			pwtReelStops[2].Add(10, 1 );
			pwtReelStops[2].Add(11, 1 );
			pwtReelStops[2].Add(12, 1 );
			pwtReelStops[2].Add(13, 5 );
			pwtReelStops[2].Add(14, 7 );
			pwtReelStops[2].Add(15, 7 );
			pwtReelStops[2].Add(16, 7 );
			pwtReelStops[2].Add(17, 7 );
			pwtReelStops[2].Add(18, 7 );
			pwtReelStops[2].Add(19, 7 );
			pwtReelStops[2].Add(20, 5 );
			pwtReelStops[2].Add(21, 5 );
			
			
								
		}

		/// <summary>
		/// Builds each strip by mapping fixed positions through symbolImageIndices; slotReels needs
		/// at least three elements.
		/// </summary>
		private void SetReelProbs( SlotReel[] slotReels )
        {
			// Nine symbol/blank pairs and then a four-symbol blank run make 22 entries; reels 2
			// and 3 also hold 22, with the run placed third.
			int[] all_reel_1 = {symbolImageIndices[126], symbolImageIndices[41],	// 10x	BLANK
				symbolImageIndices[1],  symbolImageIndices[41],						// WILD BLANK
				symbolImageIndices[127], symbolImageIndices[41],					// 20x	BLANK
				symbolImageIndices[129], symbolImageIndices[41],					// 60x	BLANK
				symbolImageIndices[129], symbolImageIndices[41],					// 60x	BLANK
				symbolImageIndices[128], symbolImageIndices[41],					// 40x	BLANK
				symbolImageIndices[129], symbolImageIndices[41],					// 60x	BLANK
				symbolImageIndices[126], symbolImageIndices[41],					// 10x	BLANK
				symbolImageIndices[127], symbolImageIndices[41],					// 20x	BLANK
				symbolImageIndices[32], symbolImageIndices[33], symbolImageIndices[35], symbolImageIndices[41]}; //BLANKS
			
			int[] all_reel_2 = {symbolImageIndices[129], symbolImageIndices[41],	// 60x	BLANK
				symbolImageIndices[126], symbolImageIndices[41],					// 10x	BLANK
				symbolImageIndices[32], symbolImageIndices[33], symbolImageIndices[35], symbolImageIndices[41], //BLANKS
				symbolImageIndices[129], symbolImageIndices[41],					// 60x	BLANK
				symbolImageIndices[1],  symbolImageIndices[41],						// WILD BLANK
				symbolImageIndices[126], symbolImageIndices[41],					// 10x	BLANK
				symbolImageIndices[126], symbolImageIndices[41],					// 10x	BLANK
				symbolImageIndices[127], symbolImageIndices[41],					// 20x	BLANK
				symbolImageIndices[128], symbolImageIndices[41],					// 40x	BLANK
				symbolImageIndices[126], symbolImageIndices[41]};					// 10x BLANK						
				
			
			int[] all_reel_3 = {symbolImageIndices[126], symbolImageIndices[41],	// 10x	BLANK
				symbolImageIndices[129], symbolImageIndices[41],					// 60x	BLANK
				symbolImageIndices[32], symbolImageIndices[33], symbolImageIndices[35], symbolImageIndices[41], //BLANKS
				symbolImageIndices[126], symbolImageIndices[41],					// 10x	BLANK
				symbolImageIndices[1],  symbolImageIndices[41],						// WILD BLANK
				symbolImageIndices[129], symbolImageIndices[41],					// 60x	BLANK
				symbolImageIndices[127], symbolImageIndices[41],					// 20x	BLANK
				symbolImageIndices[126], symbolImageIndices[41],					// 10x	BLANK
				symbolImageIndices[128], symbolImageIndices[41],					// 40x	BLANK		
				symbolImageIndices[127], symbolImageIndices[41]};					// 20x	BLANK
		
		
			slotReels[0].InitReelStrip( all_reel_1, all_reel_1.Length );
			slotReels[1].InitReelStrip( all_reel_2, all_reel_2.Length ); 
			slotReels[2].InitReelStrip( all_reel_3, all_reel_3.Length );  
			
			
		}
	
		public override void InitReelProbs( SlotReel[] slotReels )
		{			
			SetReelProbs( slotReels );
			
			// Must follow SetReelProbs so that the reels have strips to position.
			RandomizeAllReelPositions( slotReels );
			return;
		}
	
		public override void InitSymbolPays( int[,] slotGameSymbolPays, bool bIsMaxBetSpin )
		{
		
			
			// Each amount sits in the third of the five amount slots, the same slot for every
			// symbol here.
			AddSymbolPay (symbolImageIndices[1], 0, 0, 3000, 0, 0);    // WILD WILD WILD -> 3000
			AddSymbolPay (symbolImageIndices[0], 0, 0, 250, 0, 0);     // 7X7X7X -> 250
			
			AddSymbolPay( symbolImageIndices[129], 0, 0, 60, 0, 0);    // three of a kind -> 60
			AddSymbolPay( symbolImageIndices[128], 0, 0, 40, 0, 0);	   // three of a kind -> 40
			AddSymbolPay( symbolImageIndices[127], 0, 0, 20, 0, 0);	   // three of a kind -> 20
			AddSymbolPay( symbolImageIndices[126], 0, 0, 10, 0, 0);    // three of a kind -> 10
			
					
			
			// Adds the 5000 wild entry after the 3000 one and before the copy below, so the
			// paytable gets whatever AddSymbolPay keeps for that symbol.
			if( bIsMaxBetSpin ) //we have max bet
			{
				AddSymbolPay( symbolImageIndices[1], 0, 0, 5000, 0, 0); //wild wild wild 5000						
			}

			// store paytable
			for( int i = 0; i < MAX_SYMBOL_COUNT; i++ )
			{
				// Copies GetSymbolPay for every symbol and reel, so the caller's array must be at
				// least MAX_SYMBOL_COUNT by m_iNumberOfReels.
				for( int j = 0; j < m_iNumberOfReels; j++ )
				{
					slotGameSymbolPays[i, j] = GetSymbolPay( i, j );
				}
			}
			return;
		}

		
		
		/// <summary>
		/// Starts at 1 and doubles per wild: one wild gives 2 and two give 4. Three give 8, which
		/// is reset to 1 and leaves the all-wild paytable amount unmultiplied.
		/// </summary>
		public override int GetWildMultiplier( PhantomArrayList<int> paylineSymbols, int winningSymbolCount )
			{
			int multiplier = 1;

			for (int index = 0; index < paylineSymbols.Size(); index++)
				{
				if (paylineSymbols[index] == symbolImageIndices[1])
					{
						multiplier *= 2;
					}
				}
			
			if(multiplier == 8)
				multiplier = 1;
		  return multiplier;
		}


	
		/// <summary>
		/// True only when the two symbols are different members of the 10x/20x/40x trio, such as
		/// 10x with 40x; the 60x symbol and equal pairs return false here.
		/// </summary>
		public override Boolean SymbolCountsAsSymbol( int controlSymbol, int candidateSymbol )
        {	    
			
			
			if (controlSymbol == symbolImageIndices[126])
				{
				if(candidateSymbol == symbolImageIndices[127] || candidateSymbol == symbolImageIndices[128])return true;
				}	
			else if (controlSymbol == symbolImageIndices[127])
				{
				if(candidateSymbol == symbolImageIndices[126] || candidateSymbol == symbolImageIndices[128])return true;
				}	
			else if (controlSymbol == symbolImageIndices[128])
				{
				if(candidateSymbol == symbolImageIndices[127] || candidateSymbol == symbolImageIndices[126])return true;
				}	
				
  
		  return false;
		}
	
	  /// <summary>
	  /// True for the 10x, 20x and 40x symbols, the same trio SymbolCountsAsSymbol mixes.
	  /// </summary>
	  private Boolean IsABarSymbol( int controlSymbol )
        {
			if (controlSymbol == symbolImageIndices[126])
				{
				 return true;
				}	
			else if (controlSymbol == symbolImageIndices[127])
				{
				 return true;
				}	
			else if (controlSymbol == symbolImageIndices[128])
				{
				 return true;
				}	  
		  return false;
		}


		

	
		/// <summary>
		/// Pays 5 only when count is exactly 3 and symbolType is in the trio; any other count pays
		/// 0.
		/// </summary>
		public override int GetAnyBarPay( int symbolType, int count )
        {
			if(IsABarSymbol(symbolType) && count == 3)return 5;
		return 0;
		}






		

	
		/// <summary>
		/// Moves the drawn ID back two positions with wrap-around: with 22 items, ID 2 gives stop
		/// 0, ID 0 gives 20 and ID 1 gives 21, so each weight lands on the strip position two
		/// earlier.
		/// </summary>
		public override int GetRandomReelStop( int reel )
        {
			
			int nStops = pwtReelStops[reel].GetNumberOfItems();
			
			return((pwtReelStops[reel].GetRandomID() + (nStops - 2)) % nStops);
		}

		
	}

}
