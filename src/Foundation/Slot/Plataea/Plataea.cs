namespace RENNOTIA.Foundation.Slot.Plataea
{
	/// <summary>
	/// Plataea: the classic game on its controller's math.
	/// </summary>
	public class Plataea : OBDERELFiveByFourHhsrSlotGame
	{
	}

	/// <summary>
	/// Plataea's math; its strips and pays are not in the first commit, so it plays the plainest data.
	/// </summary>
	public class PlataeaMathObderel94Percent : WMSWIAMathClass
	{
	}
}
