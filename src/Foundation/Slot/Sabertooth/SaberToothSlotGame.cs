namespace RENNOTIA.Foundation.Slot.Sabertooth
{
	/// <summary>
	/// Sabertooth: the classic game on its controller's math (none is set: the plainest data).
	/// </summary>
	public class SaberToothSlotGame : ClassicSlotGame
	{
	}
}
