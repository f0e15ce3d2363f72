/*
 * Adds BettyBoop's sounds to the Hydra celebrations. Setters hand in the quips, bang-ups, stinger
 * and other samples, and after the base payout handling a quip plays on each win that pays
 * credits.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.BettyBoopOriginalIP
{
	/// <summary>
	/// BettyBoop's celebrations: a quip after a win, its own bang-ups and stinger, the big-win
	/// chorus and the Cheers intro.
	/// </summary>
	public class BettyBoopSlotCelebrations : HydraSlotCelebrations
	{
		private PhantomSample[] pSamples_Quips = new PhantomSample[0];
		private PhantomSample pSample_BigWin;
		private PhantomSample pSample_CheersIntro;
		private RandomWithoutRepeat rwrQuips;

		public BettyBoopSlotCelebrations(bool bShowingCash) : base(bShowingCash) { }

		public void SetQuips(PhantomSample[] quips)
		{
			pSamples_Quips = quips;
			rwrQuips = new RandomWithoutRepeat(0, quips.Length);
		}

		public void SetBangups(PhantomSample[] bangups) { pSamples_Bangups = bangups; }
		public void SetStinger(PhantomSample stinger) { pSamples_Stingers = new PhantomSample[] { stinger }; }
		public void SetBigWinSample(PhantomSample sample) { pSample_BigWin = sample; }
		public void SetCheersIntroSample(PhantomSample sample) { pSample_CheersIntro = sample; }

		protected override void HandlePayout(SlotEvent slotEvent)
		{
			base.HandlePayout(slotEvent);
			// The base handling runs first and the event is read as a payout. The length check
			// covers both an empty quip array and the default one, so the picker is only consulted
			// once SetQuips has given it quips.
			if (((SlotEventPayout)slotEvent).creditsPaid > 0 && pSamples_Quips.Length > 0)
			{
				pSamples_Quips[rwrQuips.GetNextIndex()].Play();
			}
		}
	}
}
