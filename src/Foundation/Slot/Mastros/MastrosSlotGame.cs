namespace RENNOTIA.Foundation.Slot.Mastros
{
	/// <summary>
	/// Mastros: the classic game on its controller's math.
	/// </summary>
	public class MastrosSlotGame : ClassicSlotGame
	{
		public static bool usingJPSCFormat;
	}

	/// <summary>
	/// Mastros's math; its strips and pays are not in the first commit, so it plays the plainest data.
	/// </summary>
	public class MastrosMathObderel96Percent : WMSWIAMathClass
	{
	}
}

// The controller names this namespace in a using directive and takes nothing from it.
namespace RENNOTIA.Foundation.Slot.Reel { }
