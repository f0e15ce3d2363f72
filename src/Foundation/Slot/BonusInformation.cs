namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// One task of a spin's task queue: a payout, free spins or a bonus round.
	/// </summary>
	public class BonusInformation
	{
		public BonusRoundTasks eTaskType = BonusRoundTasks.NONE;
		public int iUniqueID;
		public int iFreeSpinCount;
		public float fTimeToShowTriggered;
		public float fTimeToTransitionOutOf;
		public bool m_bUsePayoutTaskQueue;
		public bool bNeedsToShowPaylineInfo;
		public bool bAddPaylinePayoutsEvent = true;
		public bool bAddScatterPayoutsEvent = true;
		public bool bAddBonusOnlyPayoutEvent;
		public bool bHideHUDItems;
		public WinningLineInfo line = new WinningLineInfo();
	}

	/// <summary>
	/// A win shown on the reels: a payline, a scatter or the symbols of a bonus.
	/// </summary>
	public class WinningLineInfo
	{
		public WinningLineTypes winningLineType;
		public int paylineIndex;
		public int winningSymbolCount;
		public long creditsWon;
		public string text = string.Empty;
		public PhantomColor payboxColor;
		public PhantomArrayList<SlotSymbolPosition> symbolsOfInterest = new PhantomArrayList<SlotSymbolPosition>();
		private PhantomArrayList<int> winningSymbols = new PhantomArrayList<int>();

		public void AddWinningSymbol(int symbol)
		{
			winningSymbols.Add(symbol);
		}

		public bool IsWinningSymbolType(int symbol)
		{
			return winningSymbols.Contains(symbol);
		}

		public void AddSymbolOfInterest(int reel, int row)
		{
			symbolsOfInterest.Add(new SlotSymbolPosition(reel, row));
		}
	}

	public class SlotSymbolPosition
	{
		public int reel;
		public int row;

		public SlotSymbolPosition(int reel, int row)
		{
			this.reel = reel;
			this.row = row;
		}
	}

	/// <summary>
	/// The row of each reel that a payline crosses (rows 1 to 3 are the visible ones).
	/// </summary>
	public class PaylineShape
	{
		public int[] paylineIndexes;

		public PaylineShape(params int[] rows)
		{
			paylineIndexes = rows;
		}
	}

	/// <summary>
	/// A weighted random draw: each id is drawn with the chance of its weight in the total.
	/// </summary>
	public class PhantomWeightTable
	{
		private PhantomArrayList<int> ids = new PhantomArrayList<int>();
		private PhantomArrayList<int> weights = new PhantomArrayList<int>();
		private int totalWeight;

		public void Add(int id, int weight)
		{
			ids.Add(id);
			weights.Add(weight);
			totalWeight += weight;
		}

		public int GetNumberOfItems()
		{
			return ids.Size();
		}

		public int GetRandomID()
		{
			int draw = UnityEngine.Random.Range(0, totalWeight);
			for (int i = 0; i < ids.Size(); i++)
			{
				draw -= weights[i];
				if (draw < 0)
				{
					return ids[i];
				}
			}
			return ids.Size() > 0 ? ids[ids.Size() - 1] : -1;
		}
	}

	public class PhantomCombo
	{
		public int comboID;
		public int groupID;
		public long comboValue;
	}

	public class PhantomComboSet
	{
	}
}
