namespace RENNOTIA.Foundation.Slot.HeartsOfVenice
{
	/// <summary>
	/// HeartsOfVenice: the classic game on its controller's math.
	/// </summary>
	public class HeartsOfVeniceSlotGame : OBDERELFiveByFourHhsrSlotGame
	{
	}

	/// <summary>
	/// HeartsOfVenice's math; its strips and pays are not in the first commit, so it plays the plainest data.
	/// </summary>
	public class HeartsOfVeniceMathObderel92Percent : WMSWIAMathClass
	{
	}
}
