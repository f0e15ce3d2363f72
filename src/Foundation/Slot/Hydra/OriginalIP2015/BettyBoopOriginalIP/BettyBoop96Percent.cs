using RENNOTIA.Foundation.Slot.Hydra.Cheers;

namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP
{
	/// <summary>
	/// BettyBoop's 96% math: the 24-stop wheel and clump weights of Cheers96Percent, the same
	/// math under the game's older name.
	/// </summary>
	public class BettyBoop96Percent : Cheers96Percent
	{
	}
}
