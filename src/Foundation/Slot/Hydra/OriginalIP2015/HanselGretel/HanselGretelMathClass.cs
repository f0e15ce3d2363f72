namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.HanselGretel
{
	/// <summary>
	/// HanselGretel's math: the main and free-spin reel strips, the pays and the free spins by
	/// count from the math text ("Main", "Free", pay table 0, "Free_Spins_Awarded"). The game tells
	/// it before each spin whether the main reel set is cheated (its stops then come from the cheat).
	/// </summary>
	public class HanselGretelMathClass : HydraPhantomMathModel
	{
		private bool bCheating;

		public HanselGretelMathClass()
		{
			sReelProbKeys.Add("Main");
			sReelProbKeys.Add("Free");
			sFSKeys.Add("Free_Spins_Awarded");
		}

		public void SetCheating(bool bIsCheating)
		{
			bCheating = bIsCheating;
		}
	}
}
