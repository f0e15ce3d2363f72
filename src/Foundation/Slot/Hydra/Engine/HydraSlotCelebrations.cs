/*
 * Shows a running win total that is driven by dispatcher events. The constructor registers a
 * payout handler and two free-spin handlers. Each payout above zero adds to the total shown in the
 * win sprite's text, and the free-spin start and end events switch which font and rectangle that
 * text uses. The total keeps growing across payouts until ResetWinAmount clears it, so a caller
 * that wants spins counted apart must call it between them. Sounds, fonts and main-area textures
 * are supplied after construction through the Init and Add methods.
 */
namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The win celebrations of a Hydra game: the win meter's count-up (its fonts and rectangles,
	/// and the count-up durations by win size), the bang-up and stinger sounds, and the free-spin
	/// music. It follows the payouts that the game broadcasts.
	/// </summary>
	public class HydraSlotCelebrations
	{
		protected bool m_bShowingCash;
		protected bool m_bDoingFreeSpins;
		protected PhantomSprite pSprite_WinAmount = new PhantomSprite(string.Empty, null);
		protected PhantomSample[] pSamples_Bangups = new PhantomSample[0];
		protected PhantomSample[] pSamples_Stingers = new PhantomSample[0];
		protected PhantomSample pSample_FreeSpinLoop, pSample_FreeSpinSync, pSample_FreeSpinStop;
		private PhantomFont pFont_Base, pFont_FreeSpins;
		private PhantomRect rectBase, rectFreeSpins;
		private int[] iWinAmounts = new int[0];
		private float[] fCountupDurations = new float[0];
		private PhantomArrayList<NewPhantomParticleSystem> pParticles = new PhantomArrayList<NewPhantomParticleSystem>();
		private PhantomArrayList<PhantomSprite> pSprites_Main = new PhantomArrayList<PhantomSprite>();
		private float fFreeSpinMusicFadeIn;
		private long i64WinAmount;

		/// <summary>
		/// The three handlers stay registered on the static dispatcher until
		/// RemoveSlotEventListeners is called, so an instance keeps reacting to broadcasts until
		/// then.
		/// </summary>
		public HydraSlotCelebrations(bool bShowingCash)
		{
			m_bShowingCash = bShowingCash;
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.PAYOUT, HandlePayout);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleFreeSpinsStarted);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
		}

		/// <summary>
		/// The arrays are stored by reference, not copied; HandlePayout only ever plays the first
		/// bangup.
		/// </summary>
		public void InitBaseSamples(PhantomSample[] bangups, PhantomSample[] stingers)
		{
			pSamples_Bangups = bangups;
			pSamples_Stingers = stingers;
		}

		public void InitFreeSpinSamples(PhantomSample loop, PhantomSample sync, PhantomSample stop)
		{
			pSample_FreeSpinLoop = loop;
			pSample_FreeSpinSync = sync;
			pSample_FreeSpinStop = stop;
		}

		public void InitWinFonts(PhantomFont baseFont, PhantomFont freeSpinFont, PhantomRect baseRect, PhantomRect freeSpinRect)
		{
			pFont_Base = baseFont;
			pFont_FreeSpins = freeSpinFont;
			rectBase = baseRect;
			rectFreeSpins = freeSpinRect;
		}

		public void SetWinAmountsAndCountupDurations(int[] winAmounts, float[] durations)
		{
			iWinAmounts = winAmounts;
			fCountupDurations = durations;
		}

		public void AddMainParticleSystem(NewPhantomParticleSystem particles, int level) { pParticles.Add(particles); }

		/// <summary>
		/// The sprite is centred on the rectangle's centre and drawn in insertion order by
		/// DrawMainAreaCelebrations.
		/// </summary>
		public void AddMainTexture(PhantomTexture texture, int level, PhantomRect rect)
		{
			PhantomSprite sprite = new PhantomSprite(texture);
			sprite.SetMidPosition(rect.Center());
			pSprites_Main.Add(sprite);
		}

		public void SetFreeSpinMusicFadeInDuration(float duration) { fFreeSpinMusicFadeIn = duration; }

		/// <summary>
		/// With no loop sample set this does nothing, so a game without free-spin music can still
		/// call it.
		/// </summary>
		public void StartFreeSpinMusic()
		{
			if (pSample_FreeSpinLoop != null)
			{
				pSample_FreeSpinLoop.Play(true);
			}
		}

		/// <summary>
		/// Stops the loop, then plays the stop sample; each step is skipped when its sample is
		/// null.
		/// </summary>
		public void StopFreeSpinMusic(float fFadeOutDuration)
		{
			if (pSample_FreeSpinLoop != null)
			{
				pSample_FreeSpinLoop.Stop();
			}
			if (pSample_FreeSpinStop != null)
			{
				pSample_FreeSpinStop.Play();
			}
		}

		public void ResetWinAmount()
		{
			i64WinAmount = 0L;
			pSprite_WinAmount.SetText(string.Empty);
		}

		/// <summary>
		/// Payouts of zero or less change neither the text nor the sound. For example, payouts of
		/// 40 and then 60 show the formatted string for 100. The font and position are picked on
		/// each payout, so a total begun in the base game takes the free-spin look at the first
		/// payout after free spins start.
		/// </summary>
		protected virtual void HandlePayout(SlotEvent slotEvent)
		{
			SlotEventPayout payout = (SlotEventPayout)slotEvent;
			if (payout.creditsPaid <= 0)
			{
				return;
			}
			i64WinAmount += payout.creditsPaid;
			pSprite_WinAmount.SetFont(m_bDoingFreeSpins ? pFont_FreeSpins : pFont_Base);
			pSprite_WinAmount.SetMidPosition((m_bDoingFreeSpins ? rectFreeSpins : rectBase).Center());
			pSprite_WinAmount.SetText(PhantomUtil.GetFormattedCreditsString(i64WinAmount));
			// An empty bangup array leaves this null, so the payout stays silent.
			PhantomSample bangup = pSamples_Bangups.Length > 0 ? pSamples_Bangups[0] : null;
			if (bangup != null)
			{
				bangup.Play();
			}
		}

		protected virtual void HandleFreeSpinsStarted(SlotEvent slotEvent)
		{
			m_bDoingFreeSpins = true;
		}

		protected virtual void HandleFreeSpinsEnded(SlotEvent slotEvent)
		{
			m_bDoingFreeSpins = false;
		}

		public virtual void Update()
		{
			pSprite_WinAmount.Update();
		}

		public virtual void Draw()
		{
			// Main-area sprites are drawn first, so the win meter appears on top of them.
			DrawMainAreaCelebrations();
			DrawWinMeterCelebrations();
		}

		public virtual void DrawMainAreaCelebrations()
		{
			foreach (PhantomSprite sprite in pSprites_Main)
			{
				sprite.Draw();
			}
		}

		public virtual void DrawWinMeterCelebrations()
		{
			pSprite_WinAmount.Draw();
		}

		public void RemoveSlotEventListeners()
		{
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.PAYOUT, HandlePayout);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleFreeSpinsStarted);
			SlotEventDispatcher.RemoveSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleFreeSpinsEnded);
		}
	}
}
