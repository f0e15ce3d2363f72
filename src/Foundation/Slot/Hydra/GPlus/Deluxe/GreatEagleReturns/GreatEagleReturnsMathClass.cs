namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.Deluxe.GreatEagleReturns
{
	/// <summary>
	/// GreatEagleReturns' math on the G+ base: a percentage class loads the main and free-spin
	/// strips and sets the free spins; the pays come from the math text's pay table 0.
	/// </summary>
	public abstract class GreatEagleReturnsMathClass : HydraGPlusMathClass
	{
	}
}
