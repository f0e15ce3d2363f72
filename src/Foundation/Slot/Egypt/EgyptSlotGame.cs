namespace RENNOTIA.Foundation.Slot.Egypt
{
	/// <summary>
	/// Egypt: the classic game on its controller's math.
	/// </summary>
	public class EgyptSlotGame : ClassicSlotGame
	{
	}

	/// <summary>
	/// Egypt's math; its strips and pays are not in the first commit, so it plays the plainest data.
	/// </summary>
	public class Egypt94Percent : WMSWIAMathClass
	{
	}
}
