namespace RENNOTIA.Foundation.Slot.HeartsOfVenice
{
	
	/// <summary>
	/// Awake reads the HeartsOfVeniceSlotGame component through Slot, so this attribute keeps it
	/// present.
	/// </summary>
	[UnityEngine.RequireComponent (typeof(HeartsOfVeniceSlotGame))]
	public class SDSlotHeartsOfVeniceGameController : SGSlotGameController<HeartsOfVeniceSlotGame>
	{
		protected override void Awake ()
		{
			base.Awake();
			// Static flag, so it applies to every OBDERELFiveByFourHhsrSlotGame, not only this
			// slot.
			OBDERELFiveByFourHhsrSlotGame.ActivateHHSROnMaxBet = true;
			Slot.mathModel = new HeartsOfVeniceMathObderel92Percent();
		}
	}
}
