namespace RENNOTIA.Foundation.Slot.RobinHood
{
	/// <summary>
	/// RobinHood: the classic game on its controller's math.
	/// </summary>
	public class RobinHoodSlotGame : ClassicSlotGame
	{
	}

	/// <summary>
	/// RobinHood's math; its strips and pays are not in the first commit, so it plays the plainest data.
	/// </summary>
	public class RobinHoodMathObderel98Percent : WMSWIAMathClass
	{
	}
}
