using Newtonsoft.Json.Linq;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.BrazilianBeauty
{
	/// <summary>
	/// BrazilianBeauty's math, read from its data: the reel strips, the free-spin strips and the
	/// pays as every classic game's, and the respin strips ("respinReels") that the reels without
	/// the sun god spin on in the respin.
	/// </summary>
	public class BrazilianBeautyMathClass : WMSWIAMathClass
	{
		public const string DATA = "BrazilianBeautyMath";

		private int[][] respinReelStrips;

		public BrazilianBeautyMathClass() : base(DATA)
		{
			respinReelStrips = JObject.Parse(Resources.Load<TextAsset>(DATA).text)["respinReels"].ToObject<int[][]>();
		}

		/// <summary>
		/// A respun reel takes its respin strip; a kept one a strip of the three symbols it shows,
		/// laid so that it shows them still at its stop (and keeps them in view wherever it stops).
		/// </summary>
		public void InitRespinReelProbs(SlotReel[] slotReels, bool[] bRespinThisReel)
		{
			for (int r = 0; r < m_iNumberOfReels; r++)
			{
				int[] strip = respinReelStrips[r];
				if (!bRespinThisReel[r])
				{
					strip = new int[3];
					for (int row = 1; row <= 3; row++)
					{
						strip[(slotReels[r].iFinalReelStop + row) % 3] = slotReels[r].GetReelSymbol(row);
					}
				}
				slotReels[r].InitReelStrip(strip, strip.Length);
			}
		}
	}
}
