/*
 * Reorders winning paylines so that lines matching more symbols come first, and picks each
 * payline's highlight color by its matched-symbol count.
 */
using RENNOTIA.Foundation;
namespace RENNOTIA.Foundation.Slot.Hydra.OBDERELReelBoost
{
	public class OBDERELReelBoostReelSet : HydraReelSet
	{
		public override PhantomArrayList<WinningLineInfo> ReSortWinningLines(PhantomArrayList<WinningLineInfo> pList_Lines)
		{
			PhantomArrayList<WinningLineInfo> phantomArrayList = new PhantomArrayList<WinningLineInfo>();
			phantomArrayList.Clear();
			// The outer loop runs from 6 down to 3, so counts 3, 5, 6 come out as 6, 5, 3. Lines
			// with the same count keep their input order. Lines whose count is outside 3 to 6 are
			// left out of the result.
			for (int i = 6; i >= 3; i--)
			{
				for (int j = 0; j < pList_Lines.Size(); j++)
				{
					if (pList_Lines[j].winningSymbolCount == i)
					{
						phantomArrayList.Add(pList_Lines[j]);
					}
				}
			}
			return phantomArrayList;
		}

		public override PhantomColor GetPaylineColor(WinningLineInfo payline)
		{
			// The matched-symbol count is used directly as the index, so the color table must have
			// an entry for every count that can occur.
			return this.pActivePaylineColors[payline.winningSymbolCount];
		}

		protected override void HandleBonusStarted(SlotEvent e)
		{
			SlotEventBonusStarted slotEventBonusStarted = (SlotEventBonusStarted)e;
		}
	}
}
