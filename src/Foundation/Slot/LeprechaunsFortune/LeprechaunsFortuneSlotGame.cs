namespace RENNOTIA.Foundation.Slot.LeprechaunsFortune
{
	/// <summary>
	/// LeprechaunsFortune: the classic game on its controller's math.
	/// </summary>
	public class LeprechaunsFortuneSlotGame : ClassicSlotGame
	{
	}

	/// <summary>
	/// LeprechaunsFortune's math; its strips and pays are not in the first commit, so it plays the plainest data.
	/// </summary>
	public class LeprechaunsFortuneMath96Percent : WMSWIAMathClass
	{
	}
}
