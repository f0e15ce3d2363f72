namespace RENNOTIA.Foundation.Slot.LadyOfAthens
{
	/// <summary>
	/// LadyOfAthens: the classic game on its controller's math.
	/// </summary>
	public class LadyOfAthensSlotGame : ClassicSlotGame
	{
	}

	/// <summary>
	/// LadyOfAthens's math; its strips and pays are not in the first commit, so it plays the plainest data.
	/// </summary>
	public class LadyOfAthens96Percent : WMSWIAMathClass
	{
	}
}
