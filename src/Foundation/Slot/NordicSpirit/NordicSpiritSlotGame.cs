namespace RENNOTIA.Foundation.Slot.NordicSpirit
{
	/// <summary>
	/// NordicSpirit: the classic game on its controller's math.
	/// </summary>
	public class NordicSpiritSlotGame : WMSGPlusDeluxeSlotGame
	{
	}

	/// <summary>
	/// NordicSpirit's math; its strips and pays are not in the first commit, so it plays the plainest data.
	/// </summary>
	public class NordicSpirit96Percent : WMSWIAMathClass
	{
	}
}
