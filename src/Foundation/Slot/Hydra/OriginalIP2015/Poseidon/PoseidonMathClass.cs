/*
 * Builds and serves the reel strips for a five-reel slot model. Main and free strips and ten
 * trident strips are loaded from mathLoader, and one stitched trident strip in slot 2 is rebuilt
 * on every SetReelProbs call. GenerateTridentProbs draws a trident count, then for each trident an
 * ID, a width and a start reel, turns the matching loaded strip into five columns of piece symbols
 * and joins the columns into slot 2. Filtered copies of the main and free strips sit in
 * iAltBaseProbs and iAltFreeProbs, and GetNextReelStop draws stops over their lengths while the
 * trident flag is set or set 1 is asked for. ResetFreeAltReelProbs must run before
 * RemoveSymbolFromFreeAltProbs.
 */
using UnityEngine;

using System;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.Poseidon
{
	public class PoseidonMathClass : PhantomMathModel
    {

		/********************************
						VARS
		 ********************************/
		private bool bDoingTrident = false;

		/// <summary>
		/// An ID of 3 gives the three-reel trident form; any other ID drawn here gives the
		/// five-reel form.
		/// </summary>
		protected PhantomWeightTable pwt_TineChance = new PhantomWeightTable();
		
		/// <summary>
		/// The ID is the first reel a three-wide trident covers; 0 to 2 keeps iPos + 2 within reels
		/// 0 to 4.
		/// </summary>
		protected PhantomWeightTable pwt_PosChance = new PhantomWeightTable();
		
		/// <summary>
		/// IDs 3 to 12 index iReelProbs directly, which is where CreateTridentReelProbs stores the
		/// ten loaded trident strips.
		/// </summary>
		protected PhantomWeightTable pwt_TridentPieceChance = new PhantomWeightTable();

		/// <summary>
		/// The ID drawn here becomes the number of tridents joined into slot 2, so from 2 to 5.
		/// </summary>
		protected PhantomWeightTable pwt_TridentCount = new PhantomWeightTable();
		
		protected PhantomWeightTable pwt_BarbChance = new PhantomWeightTable();

        /// <summary>
        /// Copies of the main strips with symbols 14, 11 and 12 removed, rebuilt only by
        /// CreateBaseAltReelProbs.
        /// </summary>
        public int[][] iAltBaseProbs = new int[5][];
        /// <summary>
        /// Per-reel copies of the free strips, refilled by ResetFreeAltReelProbs and shrunk by
        /// RemoveSymbolFromFreeAltProbs; each entry is null until the first reset.
        /// </summary>
        public int[][] iAltFreeProbs = new int[5][];


		/********************************
						SETUP
		 ********************************/
        public PoseidonMathClass()
        {
        }

        public override void InitMathVars()
        {
            // Slot 2 holds the stitched trident strips built by GenerateTridentProbs; slots 3 to
            // 12 hold the loaded ones.
            iReelProbs = new int[13][][]; // Assigning reel set(Main, Free, Trident Reels 1-10)



			//Set up the chance for 3 and 5 wide tridents
			m_iNumberOfReels = 5;
				pwt_TineChance.Add(3,50);
				pwt_TineChance.Add(5,20);

			pwt_PosChance.Add(0,33);
			pwt_PosChance.Add(1,33);
			pwt_PosChance.Add(2,33);
			
			//Set up the chance for each trident type
			pwt_TridentPieceChance.Add(3,10);
			pwt_TridentPieceChance.Add(4,4);
			pwt_TridentPieceChance.Add(5,3);
			pwt_TridentPieceChance.Add(6,6);
			pwt_TridentPieceChance.Add(7,2);
			pwt_TridentPieceChance.Add(8,5);
			pwt_TridentPieceChance.Add(9,10);
			pwt_TridentPieceChance.Add(10,10);
			pwt_TridentPieceChance.Add(11,5);
			pwt_TridentPieceChance.Add(12,2);
			
			//Set up the chance of barb symbols (normally, out of 75)
			pwt_BarbChance.Add(0,75);
			pwt_BarbChance.Add(1,25);

			//Set up the amount of tridents on the screen at a time 
			pwt_TridentCount.Add(2,25);
			pwt_TridentCount.Add(3,25);
			pwt_TridentCount.Add(4,25);
			pwt_TridentCount.Add(5,25);

            base.InitMathVars();
        }

		public int[][] GetReelProbsForSet(int iReelSetID)
		{
			// Returns the stored jagged array itself, so edits by the caller reach the model;
			// valid IDs are 0 to 12.
			return iReelProbs[iReelSetID];
		}

		public void SetDoingTridentBonus(bool bDoingTrident)
		{
			this.bDoingTrident = bDoingTrident;
		}
        
        protected override void CreateReelProbs()
        {
            // Main must be loaded first because CreateBaseAltReelProbs filters iReelProbs[0]; the
            // trident strips are loaded and the first stitched set is built in between.
            iReelProbs[0] = mathLoader.GetReelProbs("Main");
			CreateTridentReelProbs();
			CreateBaseAltReelProbs();
        }

        public override int GetNextReelStop(int iReelSetId, int iReel)
        {
            // Stops here are indexes into the alt strips, drawn uniformly over their length. Set 1
            // always uses iAltFreeProbs, whatever the trident flag.
            if (bDoingTrident && iReelSetId == 0)
            {
                return UnityEngine.Random.Range(0, iAltBaseProbs[iReel].Length);
            }
            else if (iReelSetId == 1)
            {
                return UnityEngine.Random.Range(0, iAltFreeProbs[iReel].Length);
            }
            else
            {
                return base.GetNextReelStop(iReelSetId, iReel);
            }
        }

        protected override void CreateFreeSpinReelProbs()
        {
           
            // ResetFreeAltReelProbs copies from this slot, so it needs this load first.
            iReelProbs[1] = mathLoader.GetReelProbs("Free");
        }

		protected void CreateTridentReelProbs()//Ok create the reel strips for the tridents
		{
			int i;//Will go from 0 to 9 (10 trident types)

			for(i = 0; i < 10; i++)
			{
				// Names run from "(1)" to "(10)" into slots 3 to 12; for example i = 0 loads "(1)"
				// into slot 3, matching the IDs pwt_TridentPieceChance returns.
				iReelProbs[3 + i] = mathLoader.GetReelProbs("Trident Reel Strips (" + (i + 1).ToString() + ")");
			}

			// Slot 2 gets its outer five-reel array here; each regeneration replaces the inner
			// arrays but keeps this outer one.
			iReelProbs[2] = new int[5][];
			GenerateTridentProbs();
		}

        protected void CreateBaseAltReelProbs()
        {
            int i, j;
            int iCount = 0;
            int[][] tempBaseAltProbs = new int[5][];

            for (i = 0; i < 5; i++) //loop for 5 reels
            {
                iCount = 0;
                tempBaseAltProbs[i] = new int[iReelProbs[0][i].Length];
                for (j = 0; j < iReelProbs[0][i].Length; j++)
                {
                    // Two-pass compaction packs kept symbols at the front of a full-length temp
                    // array, then copies them into an array sized to the kept count. Example: reel
                    // [1, 14, 3, 11, 5] gives iCount 3 and [1, 3, 5].
                    if (iReelProbs[0][i][j] != 14 && iReelProbs[0][i][j] != 11 && iReelProbs[0][i][j] != 12)
                    {
                        tempBaseAltProbs[i][iCount] = iReelProbs[0][i][j];
                        iCount++;
                    }
                }
                iAltBaseProbs[i] = new int[iCount];

                for (j = 0; j < iAltBaseProbs[i].Length; j++)
                {
                    iAltBaseProbs[i][j] = tempBaseAltProbs[i][j];
                }
            }
        }

        public int[][] GetFreeAltReelProbs()
        {
            return iAltFreeProbs;
        }

        public void ResetFreeAltReelProbs()
        {
            int i, j;
            for (i = 0; i < 5; i++)
            {
                // Copies element by element, so later removals never alter iReelProbs[1].
                iAltFreeProbs[i] = new int[iReelProbs[1][i].Length];

                for (j = 0; j < iReelProbs[1][i].Length; j++)
                {
                    iAltFreeProbs[i][j] = iReelProbs[1][i][j];
                }
            }
        }

        public void RemoveSymbolFromFreeAltProbs(int symbol)
        {
            int i, j;
            int iCount = 0;
            int[][] tempFreeAltProbs = new int[5][];

            for (i = 0; i < 5; i++) //loop for 5 reels
            {
                iCount = 0;
                tempFreeAltProbs[i] = new int[iAltFreeProbs[i].Length];
                for (j = 0; j < iAltFreeProbs[i].Length; j++)
                {
                    // Drops every occurrence of the symbol from all five reels; a reel without it
                    // keeps its length. This needs a prior reset, since iAltFreeProbs[i] is null
                    // until then.
                    if (iAltFreeProbs[i][j] != symbol)
                    {
                        tempFreeAltProbs[i][iCount] = iAltFreeProbs[i][j];
                        iCount++;
                    }
                }
                iAltFreeProbs[i] = new int[iCount];

                for (j = 0; j < iAltFreeProbs[i].Length; j++)
                {
                    iAltFreeProbs[i][j] = tempFreeAltProbs[i][j];
                }
            }
        }

		protected override void SetReelProbs(bool bDoingFreeSpins)
		{

			//Come in and create new reel strips for the number of tridents on the screen
			GenerateTridentProbs();
		}
		
		//A helper function to create reel strips for the reels which contain tridents
		public void GenerateTridentProbs()
		{
			string TridentIDString = "Trident IDs: ";
			string TridentWidth = " - Trident Width: ";
			int i,j,iPos;
			
			// The drawn count sizes both arrays, so each trident gets its own five columns.
			int[] iTridentIDsForScreen = new int[pwt_TridentCount.GetRandomID()];
			int[][][] iTridentProbs = new int[iTridentIDsForScreen.Length][][];
			
			for(i = 0; i < iTridentIDsForScreen.Length; i++)
			{
				iTridentProbs[i] = new int[5][];
			}
			
			for(i = 0; i < iTridentIDsForScreen.Length; i++) //loop once for each trident needed
			{
				iTridentIDsForScreen[i] = pwt_TridentPieceChance.GetRandomID(); //get Trident ID
                // Logs the ID minus 3, so the ten types print as 0 to 9.
                TridentIDString += (iTridentIDsForScreen[i] - 3).ToString();
                if (pwt_TineChance.GetRandomID() == 3) //create trident that is 3 wide
                {
                    TridentWidth += "3";
                    iPos = pwt_PosChance.GetRandomID();
                    for (j = 0; j < 5; j++)
                    {
                        // Example: iPos 1 puts the left tine on reel 1, the center on reel 2 and
                        // the right tine on reel 3, while reels 0 and 4 get filler columns of
                        // symbol 13.
                        if ((j >= iPos) && (j < iPos + 3))
                        {
                            if (j == iPos)
                            {
                                iTridentProbs[i][j] = GenerateLeftTineForTridentID(iTridentIDsForScreen[i]);
                            }
                            else if (j == iPos + 1)
                            {
                                iTridentProbs[i][j] = GenerateCenterForTridentID(iTridentIDsForScreen[i]);
                            }
                            else // j == iPos + 2
                            {
                                iTridentProbs[i][j] = GenerateRightTineForTridentID(iTridentIDsForScreen[i]);
                            }
                        }
                        else //j != (iPos->iPos+2)
                        {
                            iTridentProbs[i][j] = GenerateEmptyReelForTridentID(iTridentIDsForScreen[i]);
                        }
                    }
                        
                }
                else //create trident that is 5 wide
                {
                    TridentWidth += "5";

                    for (j = 0; j < 5; j++)
                    {
                        // A five-wide trident fills every reel, with tines on 0 and 4, the center
                        // on 2 and handle columns on 1 and 3.
                        if (j == 1)
                        {
                            iTridentProbs[i][j] = GenerateHandleReelForTridentID(iTridentIDsForScreen[i], true);
                        }
                        else if (j == 3)
                        {
                            iTridentProbs[i][j] = GenerateHandleReelForTridentID(iTridentIDsForScreen[i], false);
                        }
                        else 
                        {
                            if (j == 0)
                            {
                                iTridentProbs[i][j] = GenerateLeftTineForTridentID(iTridentIDsForScreen[i]);
                            }
                            else if (j == 2)
                            {
                                iTridentProbs[i][j] = GenerateCenterForTridentID(iTridentIDsForScreen[i]);
                            }
                            else // j == 4
                            {
                                iTridentProbs[i][j] = GenerateRightTineForTridentID(iTridentIDsForScreen[i]);
                            }
                        }
                    }
                }

                // Separators go only between entries, so the last trident adds none.
                if (iTridentIDsForScreen.Length-1 != i)
                {
                    TridentIDString +=", ";
                    TridentWidth += ", ";
                }
			}
			// Every column built for one trident has the length of its source strip's reel 0, so
			// all five stitched reels come out the same length and a row index lands on the same
			// trident across reels.
			AddTridentProbsToFinalProbs(iReelProbs[2],iTridentProbs);
			UnityEngine.Debug.Log(TridentIDString + TridentWidth);
		}
		
		//A helper function to take all the indivual trident probs and stitch them into the main reel
		private void AddTridentProbsToFinalProbs( int[][] iFinalProbs , int[][][] iTridentProbs)
		{
			int i,j,iTracker;
			
			for(i = 0; i < 5; i++)
			{
				int iTotalSize = 0;
				// The first pass sizes each reel as the sum of that reel's column lengths, and the
				// second copies the columns in trident order. Example: columns of 20 and 30 give a
				// reel of 50, with the second trident starting at index 20.
				for(j = 0; j < iTridentProbs.Length; j++)
				{
					iTotalSize += iTridentProbs[j][i].Length;
				}
				iFinalProbs[i] = new int[iTotalSize];
			}
			
			for(i = 0; i < 5; i++) //for the five reels
			{
				iTracker = 0;
				for(j = 0; j < iTridentProbs.Length; j++) //for every possible trident
				{
					for(int k = 0; k < iTridentProbs[j][i].Length; k++) //copy it's symbols over
					{
						iFinalProbs[i][iTracker] = iTridentProbs[j][i][k];
						iTracker++;
					}
				}
			}
		}
		
		//Helper functions to generate the individual trident symbols
		private int[] GenerateLeftTineForTridentID(int iTridentID)
		{
			// Output length comes from reel 0 of the source strip, but reels 1 and 2 are read at
			// the same index, so they must be at least as long. A 15 at index 0 of reel 1 has no
			// previous symbol and is not paired.
			int i;
			int[] temp = new int[iReelProbs[iTridentID][0].Length];
			for(i = 0; i < temp.Length;i++)
			{
				// Checks run in order and the first match wins. 13 stays 13, a 15 right after a 16
				// on reel 1 gives 24, and a 15 next on reel 0 that is last or followed by 13 gives
				// 25. A 15 two ahead gives 26, and anything else gives 27. On the last index
				// neither lookahead branch holds, so it falls through without reading past the
				// end.
				if(iReelProbs[iTridentID][0][i] == 13)
					temp[i] = 13;
				else if(i > 0 && iReelProbs[iTridentID][1][i] == 15 && iReelProbs[iTridentID][1][i-1] == 16)
					temp[i] = 24;
				else if(((i + 2) == iReelProbs[iTridentID][0].Length &&  iReelProbs[iTridentID][0][i+1] == 15) 
				    || ((i + 2) < iReelProbs[iTridentID][0].Length &&  iReelProbs[iTridentID][0][i+1] == 15 && iReelProbs[iTridentID][0][i+2] == 13)) 
					temp[i] = 25;
				else if((i + 2) < iReelProbs[iTridentID][0].Length && iReelProbs[iTridentID][0][i+2] == 15)
					temp[i] = 26;
				else
					temp[i] =  27;
			}
			return temp;
		}
		
		private int[] GenerateCenterForTridentID(int iTridentID)
		{
			int i;
			int[] temp = new int[iReelProbs[iTridentID][0].Length];
			for(i = 0; i < temp.Length;i++)
			{
				// Index 0 is always 18, which also keeps the later i - 1 read in range. The other
				// checks read reel 1 of the source: 13 stays, 16 becomes 17 and a 15 after a 16
				// becomes 19, then the left tine's lookahead tests give 20, 21 or 22.
				if(i == 0)
					temp[i] = 18;
				else if(iReelProbs[iTridentID][1][i] == 13)
					temp[i] = 13;
				else if(iReelProbs[iTridentID][1][i] == 16)
					temp[i] = 17;
				else if(iReelProbs[iTridentID][1][i] == 15 && iReelProbs[iTridentID][1][i-1] == 16)
					temp[i] = 19;
				else if(((i + 2) == iReelProbs[iTridentID][1].Length &&  iReelProbs[iTridentID][1][i+1] == 15) 
				    || ((i + 2) < iReelProbs[iTridentID][1].Length &&  iReelProbs[iTridentID][1][i+1] == 15 && iReelProbs[iTridentID][1][i+2] == 13)) 
					temp[i] = 20;
				else if((i + 2) < iReelProbs[iTridentID][1].Length && iReelProbs[iTridentID][1][i+2] == 15)
					temp[i] = 21;
				else
					temp[i] =  22;
			}
			return temp;		
		}
		
		private int[] GenerateRightTineForTridentID(int iTridentID)
		{
			int i;
			int[] temp = new int[iReelProbs[iTridentID][0].Length];
			for(i = 0; i < temp.Length; i++)
			{
				// Mirrors the left tine but reads reel 2 for 13 and the lookaheads, while the
				// 15-after-16 pair still comes from reel 1 and gives 29; the other results are 30,
				// 31 and 32.
				if(iReelProbs[iTridentID][2][i] == 13)
					temp[i] = 13;
				else if(i > 0 && iReelProbs[iTridentID][1][i] == 15 && iReelProbs[iTridentID][1][i-1] == 16)
					temp[i] = 29;
				else if(((i + 2) == iReelProbs[iTridentID][2].Length &&  iReelProbs[iTridentID][2][i+1] == 15) 
				    || ((i + 2) < iReelProbs[iTridentID][2].Length &&  iReelProbs[iTridentID][2][i+1] == 15 && iReelProbs[iTridentID][2][i+2] == 13)) 
					temp[i] = 30;
				else if((i + 2) < iReelProbs[iTridentID][2].Length && iReelProbs[iTridentID][2][i+2] == 15)
					temp[i] = 31;
				else
					temp[i] =  32;
			}
			return temp;			
		}
		
		private int[] GenerateHandleReelForTridentID(int iTridentID, bool bLeft)//True for Left, False for right
		{
			int i;
			int[] temp = new int[iReelProbs[iTridentID][0].Length];
			for(i = 0; i < temp.Length; i++)
			{
                // Uses the same reel 1 pairing test as the tines and center, so on a five-wide
                // trident the handle symbols 23 and 28 sit at the same index as 24, 19 and 29.
                // Every other position is filler 13.
                if (i > 0 && iReelProbs[iTridentID][1][i] == 15 && iReelProbs[iTridentID][1][i - 1] == 16)
                {
                    if (bLeft) temp[i] = 23;
                    else temp[i] = 28;
                }
                else
					temp[i] = 13;
			}
			return temp;						
		}
		
		private int[] GenerateEmptyReelForTridentID(int iTridentID)
		{
			int i;
			int[] temp = new int[iReelProbs[iTridentID][0].Length];
			for(i = 0; i < temp.Length; i++)
			{
				// The filler column keeps the source strip's reel 0 length so the stitched reels
				// stay aligned.
				temp[i] = 13;
			}
			return temp;
		}

		public override int GetNumberOfInitialFreeSpins(int iBonusSymbolType)
		{
            // No bonus symbol type grants initial free spins here.
            return 0;
		}
    }
}
