/*
 * Loads the game's reel strips, pay table and reel-set weight tables from mathLoader, and supplies
 * spin helpers: a weighted pick of a special reel set, random wild positions that never repeat,
 * and conversion between a match count and its multiplier. CreateReelProbs fills every reel set,
 * base ones first and then free-spin ones, before it deep-copies them into iReelProbsCopy. Wild
 * positions build up in one list shared by every call until ClearAllWildsForNextSpin empties it.
 * GetSpecialReelSet reads tables that only InitWeightTables assigns.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.PolynesianParadise
{
	using System;
	using UnityEngine;
	
	
	public class PolynesianParadiseMathClass : PhantomMathModel
	{
		
		/// <summary>
		/// Assigned in InitWeightTables; GetSpecialReelSet draws a random ID from this table
		/// outside free spins and from the FS table during them.
		/// </summary>
		private PhantomWeightTable pwtSpecialReelWeights;
		
		private PhantomWeightTable pwtSpecialReelWeightsFS;
		
		/// <summary>
		/// Holds the positions handed out since the last clear and is what prevents duplicates.
		/// </summary>
		private PhantomArrayList<SlotSymbolPosition> pList_WildsPositions = new PhantomArrayList<SlotSymbolPosition>();
		
		/// <summary>
		/// Base multipliers for 2 to 8 matches, the same values GetMultiplierForMatches gives
		/// before free-spin doubling.
		/// </summary>
		private int[] iMultiplierValues = new int[] {
				2,
				4,
				8,
				20,
				100,
				300,
				1000};
		
		/// <summary>
		/// Allocates one outer slot for each reel set ID from 0 to 13; SetupThisReelStrip fills
		/// them.
		/// </summary>
		public PolynesianParadiseMathClass()
		{
			this.iReelProbs = new int[14][][];
			this.iReelProbsCopy = new int[14][][];
		}
		
		protected override void CreateReelProbs()
		{
			// Together the two calls cover all 14 IDs. MakeCopyOfReelStrips reads the Length of
			// every set, so it has to run after both.
			this.SetupReelStrips(true, false);
			this.SetupReelStrips(true, true);
			this.MakeCopyOfReelStrips();
		}
		
		protected override void SetReelProbs(bool bDoingFreeSpins)
		{
			base.SetReelProbs(bDoingFreeSpins);
		}
		
		/// <summary>
		/// When bCreateReelStrip is false, each SetupThisReelStrip call does nothing.
		/// </summary>
		protected virtual void SetupReelStrips(bool bCreateReelStrip, bool bFreeSpins)
		{
			if ((bFreeSpins == false))
			{
				this.SetupThisReelStrip(0, bCreateReelStrip);
				this.SetupThisReelStrip(2, bCreateReelStrip);
				this.SetupThisReelStrip(3, bCreateReelStrip);
				this.SetupThisReelStrip(4, bCreateReelStrip);
				this.SetupThisReelStrip(5, bCreateReelStrip);
				this.SetupThisReelStrip(6, bCreateReelStrip);
				this.SetupThisReelStrip(7, bCreateReelStrip);
			}
			else
			{
				this.SetupThisReelStrip(1, bCreateReelStrip);
				this.SetupThisReelStrip(8, bCreateReelStrip);
				this.SetupThisReelStrip(9, bCreateReelStrip);
				this.SetupThisReelStrip(10, bCreateReelStrip);
				this.SetupThisReelStrip(11, bCreateReelStrip);
				this.SetupThisReelStrip(12, bCreateReelStrip);
				this.SetupThisReelStrip(13, bCreateReelStrip);
			}
		}
		
		/// <summary>
		/// Sets 0 and 1 take the loader's whole array. Every other ID copies only the first row of
		/// its loader entry into each of 8 reels. For example, if "SpecialReel_3" has a first row
		/// of N stops, set 4 gets 8 reels of N identical stops. An ID outside the switch keeps the
		/// "Main" default with 5 reels.
		/// </summary>
		protected void SetupThisReelStrip(int iReelSetID, bool bCreateReelStrip)
		{
			int iReel;
			int iPosition;
			int[][] tempProbs = this.mathLoader.GetReelProbs("Main");
			int tempReelLength = 5;
			if ((bCreateReelStrip == true))
			{
				switch (iReelSetID)
				{
					case 0:
						this.iReelProbs[iReelSetID] = this.mathLoader.GetReelProbs("Main");
						break;
					case 2:
						tempProbs = this.mathLoader.GetReelProbs("SpecialReel_1");
						tempReelLength = 8;
						break;
					case 3:
						tempProbs = this.mathLoader.GetReelProbs("SpecialReel_2");
						tempReelLength = 8;
						break;
					case 4:
						tempProbs = this.mathLoader.GetReelProbs("SpecialReel_3");
						tempReelLength = 8;
						break;
					case 5:
						tempProbs = this.mathLoader.GetReelProbs("SpecialReel_4");
						tempReelLength = 8;
						break;
					case 6:
						tempProbs = this.mathLoader.GetReelProbs("SpecialReel_5");
						tempReelLength = 8;
						break;
					case 7:
						tempProbs = this.mathLoader.GetReelProbs("SpecialReel_6");
						tempReelLength = 8;
						break;
					case 1:
						iReelProbs[iReelSetID] = mathLoader.GetReelProbs("Free");
						break;
					case 8:
						tempProbs = this.mathLoader.GetReelProbs("FSSpecialReel_1");
						tempReelLength = 8;
						break;
					case 9:
						tempProbs=this.mathLoader.GetReelProbs("FSSpecialReel_2");
						tempReelLength=8;
						break;
					case 10:
						tempProbs=this.mathLoader.GetReelProbs("FSSpecialReel_3");
						tempReelLength=8;
						break;
					case 11:
						tempProbs=this.mathLoader.GetReelProbs("FSSpecialReel_4");
						tempReelLength=8;
						break;
					case 12:
						tempProbs=this.mathLoader.GetReelProbs("FSSpecialReel_5");
						tempReelLength=8;
						break;
					case 13:
						tempProbs=this.mathLoader.GetReelProbs("FSSpecialReel_6");
						tempReelLength=8;
						break;
				}
				// Sets 0 and 1 keep whatever GetReelProbs returned and skip this replication.
				if (((iReelSetID != 0) 
							&& (iReelSetID != 1)))
				{
					this.iReelProbs[iReelSetID] = new int[tempReelLength][];
					for (iReel = 0; (iReel < tempReelLength); iReel++)
					{
						// Each reel gets its own array, so editing one reel leaves the others and
						// the loader's row unchanged.
						this.iReelProbs[iReelSetID][iReel] = new int[tempProbs[0].Length];
						for (iPosition = 0; (iPosition < tempProbs[0].Length); iPosition++)
						{
							this.iReelProbs[iReelSetID][iReel][iPosition] = tempProbs[0][iPosition];
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Copies every reel set element by element, so later changes to iReelProbs do not show up
		/// in iReelProbsCopy.
		/// </summary>
		private void MakeCopyOfReelStrips()
		{
			for (int reelSet = 0; (reelSet < this.iReelProbs.Length); reelSet++)
			{
				this.iReelProbsCopy[reelSet] = new int[this.iReelProbs[reelSet].Length][];
				for (int reel = 0; (reel < this.iReelProbs[reelSet].Length); reel++)
				{
					this.iReelProbsCopy[reelSet][reel] = new int[this.iReelProbs[reelSet][reel].Length];
					for (int pos = 0; (pos < this.iReelProbs[reelSet][reel].Length); pos++)
					{
						this.iReelProbsCopy[reelSet][reel][pos] = this.iReelProbs[reelSet][reel][pos];
					}
				}
			}
		}
		
		/// <summary>
		/// Registers pays for symbols 0 to 11 from pay array 0, then writes the pay for every
		/// symbol below MAX_SYMBOL_COUNT on every reel into the caller's array. That array must be
		/// at least MAX_SYMBOL_COUNT by m_iNumberOfReels.
		/// </summary>
		public override void InitSymbolPays(int[][] slotGameSymbolPays)
		{
			int iSymbol;
			int[][] symbolPayarray = this.mathLoader.GetSymbolPayArray(0);
			for (iSymbol = 0; (iSymbol < 12); iSymbol++)
			{
				this.AddSymbolPay(iSymbol, symbolPayarray[iSymbol]);
			}
			for (iSymbol = 0; (iSymbol < MAX_SYMBOL_COUNT); iSymbol++)
			{
				for (int iReel = 0; (iReel < this.m_iNumberOfReels); iReel++)
				{
					slotGameSymbolPays[iSymbol][iReel] = this.GetSymbolPay(iSymbol, iReel);
				}
			}
		}
		
		public virtual int[][] GetReelProbsForSet(int iSet)
		{
			return this.iReelProbs[iSet];
		}
		
		public int GetSpecialReelSet(bool doingFreeSpins)
		{
			if (doingFreeSpins)
			{
				return this.pwtSpecialReelWeightsFS.GetRandomID();
			}
			return this.pwtSpecialReelWeights.GetRandomID();
		}
		
		/// <summary>
		/// The reel is 0 to 4 and the row is 1 to 4, because the upper bound of Range is exclusive
		/// for ints, giving 20 cells. The method retries until it finds an unused cell, so more
		/// than 20 calls without ClearAllWildsForNextSpin leave no cell to find.
		/// </summary>
		public SlotSymbolPosition GetNextWildPosition()
		{
			int reel = UnityEngine.Random.Range(0, 5);
			int row = UnityEngine.Random.Range(1, 5);
			SlotSymbolPosition wildPosition = new SlotSymbolPosition(reel, row);
			while (this.DoWeAlreadyHaveAWildHere(wildPosition))
			{
				reel = UnityEngine.Random.Range(0, 5);
				row = UnityEngine.Random.Range(1, 5);
				wildPosition = new SlotSymbolPosition(reel, row);
			}
			this.pList_WildsPositions.Add(wildPosition);
			return wildPosition;
		}
		
		/// <summary>
		/// A linear scan that matches on both reel and row.
		/// </summary>
		private bool DoWeAlreadyHaveAWildHere(SlotSymbolPosition position)
		{
			for (int i = 0; (i < this.pList_WildsPositions.Size()); i++)
			{
				if ((this.pList_WildsPositions.At(i).reel == position.reel) 
							&& (this.pList_WildsPositions.At(i).row == position.row))
				{
					return true;
				}
			}
			return false;
		}
		
		public void ClearAllWildsForNextSpin()
		{
			this.pList_WildsPositions.Clear();
		}
		
		/// <summary>
		/// Returns the live list rather than a copy, so changes made by the caller affect duplicate
		/// checking.
		/// </summary>
		public PhantomArrayList<SlotSymbolPosition> GetWildsPositionsList()
		{
			return this.pList_WildsPositions;
		}
		
		/// <summary>
		/// Always 10, whatever the number of bonus symbols; retriggers award the same.
		/// </summary>
		public override int GetNumberOfInitialFreeSpins(int nBonusSymbols)
		{
			return 10;
		}
		
		public override int GetNumberOfRetriggerFreeSpins(int nBonusSymbols)
		{
			return this.GetNumberOfInitialFreeSpins(nBonusSymbols);
		}
		
		public override void InitWeightTables()
		{
			base.InitWeightTables();
			this.pwtSpecialReelWeights = this.mathLoader.GetWeightTable("Main_Game_ReelSetChoice");
			this.pwtSpecialReelWeightsFS = this.mathLoader.GetWeightTable("Free_Game_ReelSetChoice");
		}
		
		/// <summary>
		/// Match counts 2 to 8 map to the base values; any other count gives 1. In free spins only
		/// values above 1 are doubled, so 5 matches gives 20, then 40, while 9 matches stays 1.
		/// </summary>
		public int GetMultiplierForMatches(int iMatches, bool bDoingFreeSpins)
		{
			int result = 1;
			switch (iMatches)
			{
				case 2:
					result = 2;
					break;
				case 3:
					result = 4;
					break;
				case 4:
					result = 8;
					break;
				case 5:
					result = 20;
					break;
				case 6:
					result = 100;
					break;
				case 7:
					result = 300;
					break;
				case 8:
					result = 1000;
					break;
			}
			if (((bDoingFreeSpins == true) 
						&& (result > 1)))
			{
				result = (result * 2);
			}
			return result;
		}
		
		/// <summary>
		/// Undoes GetMultiplierForMatches. A free-spin value is halved first, so 40 becomes 20,
		/// which gives FS_Matches5 = 10. A value not in the table returns 0, the same index as
		/// Base_Matches2.
		/// </summary>
		public int GetIndexForThisMultiplier(int iMultiplier, bool bDoingFreeSpins)
		{
			int index = 0;
			if ((bDoingFreeSpins == true))
			{
				iMultiplier = (iMultiplier / 2);
			}
			if ((bDoingFreeSpins == false))
			{
				switch (iMultiplier)
				{
					case 2:
						index = PolynesianParadiseEnums.MULTIPLIER_Base_Matches2;
						break;
					case 4:
						index = PolynesianParadiseEnums.MULTIPLIER_Base_Matches3;
						break;
					case 8:
						index = PolynesianParadiseEnums.MULTIPLIER_Base_Matches4;
						break;
					case 20:
						index = PolynesianParadiseEnums.MULTIPLIER_Base_Matches5;
						break;
					case 100:
						index = PolynesianParadiseEnums.MULTIPLIER_Base_Matches6;
						break;
					case 300:
						index = PolynesianParadiseEnums.MULTIPLIER_Base_Matches7;
						break;
					case 1000:
						index = PolynesianParadiseEnums.MULTIPLIER_Base_Matches8;
						break;
				}
			}
			else
			{
				switch (iMultiplier)
				{
					case 2:
						index = PolynesianParadiseEnums.MULTIPLIER_FS_Matches2;
						break;
					case 4:
						index = PolynesianParadiseEnums.MULTIPLIER_FS_Matches3;
						break;
					case 8:
						index = PolynesianParadiseEnums.MULTIPLIER_FS_Matches4;
						break;
					case 20:
						index = PolynesianParadiseEnums.MULTIPLIER_FS_Matches5;
						break;
					case 100:
						index = PolynesianParadiseEnums.MULTIPLIER_FS_Matches6;
						break;
					case 300:
						index = PolynesianParadiseEnums.MULTIPLIER_FS_Matches7;
						break;
					case 1000:
						index = PolynesianParadiseEnums.MULTIPLIER_FS_Matches8;
						break;
				}
			}
			return index;
		}
	}
}
