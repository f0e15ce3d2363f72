using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP;

namespace RENNOTIA.Foundation.Slot.Hydra.Cheers
{
	/// <summary>
	/// The Cheers math is BettyBoop's (the same wheel of 24 stops and clump weights).
	/// </summary>
	public class CheersMathClass : BettyBoopMathClass
	{
	}
}
