namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The base of the original-IP Hydra games.
	/// </summary>
	public class OriginalIPSlotGame : HydraReelSlotGame
	{
	}

}
