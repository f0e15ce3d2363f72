namespace RENNOTIA.Foundation.Slot.JungleWild
{
	/// <summary>
	/// JungleWild: the classic game on its controller's math (none is set: the plainest data).
	/// </summary>
	public class JungleWildSlotGame : ClassicSlotGame
	{
	}
}
