namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The 2015 original-IP games: a main and a free-spin reel set.
	/// </summary>
	public class OriginalIPSlotGame2015 : OriginalIPSlotGame
	{
		public HydraReelSet GetMainReelSet() { return pListReelSets[0]; }
		public HydraReelSet GetFreeReelSet() { return pListReelSets[1]; }
	}
}
