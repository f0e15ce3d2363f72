namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The math base of the cascading games: a main (0) and a free-spin (1) reel set.
	/// </summary>
	public abstract class HydraCascadingMathClass : PhantomMathModel
	{
		public override void InitMathVars()
		{
			iReelProbs = new int[2][][];
			base.InitMathVars();
		}
	}
}
