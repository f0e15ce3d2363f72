namespace RENNOTIA.Foundation.Slot.Xerxes
{
	/// <summary>
	/// Xerxes: the classic game on its controller's math.
	/// </summary>
	public class Xerxes : OBDERELMoneyBurstSlotGame
	{
		public static bool drawReelplateMeters = true;
	}

	/// <summary>
	/// Xerxes's math; its strips and pays are not in the first commit, so it plays the plainest data.
	/// </summary>
	public class XerxesMathObderel96Percent : WMSWIAMathClass
	{
	}
}
