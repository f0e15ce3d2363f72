using Newtonsoft.Json.Linq;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.OMGKittens
{
	/// <summary>
	/// OMGKittens' math, read from its data (OMGKittensMathData) beside the reels and pays of a
	/// classic game: the cat reels' strips ("catReels", and "freeSpinCatReels" in free spins, else
	/// the cat reels), the whiskers scatter's pay a line credit by the whiskers cats that started
	/// the free spins ("whiskersScatterPays") and the fifth cat's multipliers by weight
	/// ("fifthCatMultipliers", [multiplier, weight]).
	/// </summary>
	public class OMGKittensMathClass : WMSWIAMathClass
	{
		public const string DATA = "OMGKittensMathData";

		private int[][] catReelStrips;
		private int[][] freeSpinCatReelStrips;
		private long[] whiskersScatterPays;
		private PhantomWeightTable fifthCatMultipliers = new PhantomWeightTable();

		public OMGKittensMathClass() : base(DATA)
		{
			JObject data = JObject.Parse(Resources.Load<TextAsset>(DATA).text);
			catReelStrips = data["catReels"].ToObject<int[][]>();
			freeSpinCatReelStrips = (data["freeSpinCatReels"] ?? data["catReels"]).ToObject<int[][]>();
			whiskersScatterPays = data["whiskersScatterPays"].ToObject<long[]>();
			foreach (int[] multiplier in data["fifthCatMultipliers"].ToObject<int[][]>())
			{
				fifthCatMultipliers.Add(multiplier[0], multiplier[1]);
			}
		}

		public void SetCatReelProbs(SlotReel[] catReels)
		{
			SetCatReelStrips(catReels, catReelStrips);
		}

		public void SetFreeSpinCatReelProbs(SlotReel[] catReels)
		{
			SetCatReelStrips(catReels, freeSpinCatReelStrips);
		}

		private void SetCatReelStrips(SlotReel[] catReels, int[][] strips)
		{
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				catReels[r].InitReelStrip(strips[r], strips[r].Length);
			}
		}

		public long GetWhiskersScatterPayout(int iWhiskersCats)
		{
			return whiskersScatterPays[iWhiskersCats];
		}

		public int GetFifthCatMultiplier()
		{
			return fifthCatMultipliers.GetRandomID();
		}
	}
}
