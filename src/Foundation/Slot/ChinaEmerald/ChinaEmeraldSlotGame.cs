namespace RENNOTIA.Foundation.Slot.ChinaEmerald
{
	/// <summary>
	/// ChinaEmerald: the classic game on its controller's math.
	/// </summary>
	public class ChinaEmeraldSlotGame : OBDERELFiveByFourSlotGame
	{
		public static bool CONFIG_useCanvasLocation = true;
		public static bool CONFIG_useEmeraldScale = false;
	}

	/// <summary>
	/// ChinaEmerald's math; its strips and pays are not in the first commit, so it plays the plainest data.
	/// </summary>
	public class ChinaEmerald96Percent : WMSWIAMathClass
	{
	}
}
