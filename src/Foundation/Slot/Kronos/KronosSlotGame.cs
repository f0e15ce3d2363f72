namespace RENNOTIA.Foundation.Slot.Kronos
{
	/// <summary>
	/// Kronos: the classic game on its controller's math.
	/// </summary>
	public class KronosSlotGame : ClassicSlotGame
	{
	}

	/// <summary>
	/// Kronos's math; its strips and pays are not in the first commit, so it plays the plainest data.
	/// </summary>
	public class KronosMathObderel96Percent : WMSWIAMathClass
	{
	}
}
