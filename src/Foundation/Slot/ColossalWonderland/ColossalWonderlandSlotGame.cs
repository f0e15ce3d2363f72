namespace RENNOTIA.Foundation.Slot.ColossalWonderland
{
	/// <summary>
	/// ColossalWonderland: the classic game on its controller's math.
	/// </summary>
	public class ColossalWonderlandSlotGame : OBDERELColossalReelsSlotGame
	{
	}

	/// <summary>
	/// ColossalWonderland's math; its strips and pays are not in the first commit, so it plays the plainest data.
	/// </summary>
	public class ColossalWonderland96Percent : WMSWIAMathClass
	{
	}
}
