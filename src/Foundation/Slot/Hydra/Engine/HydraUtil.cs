namespace RENNOTIA.Foundation.Slot
{
	public static class HydraUtil
	{
		/// <summary>
		/// Cheat stops for each reel set's reels: [set][reel][0] is the reel's stop.
		/// </summary>
		public static int[][][] CreateActiveReelStops(int reelSets, int reels)
		{
			int[][][] stops = new int[reelSets][][];
			for (int i = 0; i < reelSets; i++)
			{
				stops[i] = new int[reels][];
				for (int j = 0; j < reels; j++)
				{
					stops[i][j] = new int[1];
				}
			}
			return stops;
		}

		public static string GetMoneyStringFromPennies(long pennies, bool bDollarSign, bool bAbbreviate)
		{
			return PhantomUtil.GetAbbreviatedMoneyStringFromPennies(pennies, bAbbreviate, bDollarSign, 1);
		}
	}
}
