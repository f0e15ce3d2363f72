namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The math base of the cascading games: a main (0) and a free-spin (1) reel set, their strips
	/// from the math text ("Main", "Free").
	/// </summary>
	public abstract class HydraCascadingMathClass : PhantomMathModel
	{
		public override void InitMathVars()
		{
			iReelProbs = new int[2][][];
			base.InitMathVars();
		}

		protected override void CreateReelProbs()
		{
			iReelProbs[0] = mathLoader.GetReelProbs("Main");
		}

		protected override void CreateFreeSpinReelProbs()
		{
			iReelProbs[1] = mathLoader.GetReelProbs("Free");
		}
	}
}
