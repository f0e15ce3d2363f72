namespace RENNOTIA.Foundation.Slot.RomeAndEgypt
{
	/// <summary>
	/// RomeAndEgypt: the classic game on its controller's math (none is set: the plainest data).
	/// </summary>
	public class RomeAndEgyptSlotGame : ClassicSlotGame
	{
	}
}
