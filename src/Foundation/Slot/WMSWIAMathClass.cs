using Newtonsoft.Json.Linq;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A classic game's math read from its data (a text asset): the reel strips ("reels"), the
	/// free-spin strips ("freeSpinReels", else the reels), and each symbol's pays for 1 to 5 in a
	/// run ("pays", by symbol). The games whose data is not in the first commit play on the
	/// plainest data, PlainestSlotMath.
	/// </summary>
	public class WMSWIAMathClass : PhantomMathModel
	{
		public const string PLAINEST_DATA = "PlainestSlotMath";

		private int[][] reelStrips;
		private int[][] freeSpinReelStrips;
		private int[][] pays;

		public WMSWIAMathClass() : this(PLAINEST_DATA)
		{
		}

		public WMSWIAMathClass(string dataName)
		{
			JObject data = JObject.Parse(Resources.Load<TextAsset>(dataName).text);
			reelStrips = data["reels"].ToObject<int[][]>();
			freeSpinReelStrips = (data["freeSpinReels"] ?? data["reels"]).ToObject<int[][]>();
			pays = data["pays"].ToObject<int[][]>();
		}

		public virtual void InitReelProbs(SlotReel[] slotReels)
		{
			InitReelStrips(slotReels, reelStrips);
		}

		public virtual void InitFreeSpinReelProbs(SlotReel[] slotReels)
		{
			InitReelStrips(slotReels, freeSpinReelStrips);
		}

		private void InitReelStrips(SlotReel[] slotReels, int[][] strips)
		{
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				slotReels[r].InitReelStrip(strips[r], strips[r].Length);
			}
			RandomizeAllReelPositions(slotReels);
		}

		/// <summary>
		/// Adds the pays and copies them into the game's table.
		/// </summary>
		public virtual void InitSymbolPays(int[,] slotGameSymbolPays)
		{
			for (int s = 0; s < pays.Length; s++)
			{
				AddSymbolPay(s, pays[s][0], pays[s][1], pays[s][2], pays[s][3], pays[s][4]);
			}
			for (int i = 0; i < MAX_SYMBOL_COUNT; i++)
			{
				for (int j = 0; j < m_iNumberOfReels; j++)
				{
					slotGameSymbolPays[i, j] = GetSymbolPay(i, j);
				}
			}
		}
	}

	/// <summary>
	/// The math base of the games with hot-hot prizes (GemHunter's gem bags).
	/// </summary>
	public abstract class WMSHHPMathClass : PhantomMathModel
	{
	}

	/// <summary>
	/// The math base of the super-multi-pay games (ValiantKnight).
	/// </summary>
	public abstract class VKWMSSuperMultiPayMathClass : PhantomMathModel
	{
	}
}
