namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The celebrations of the Blade games: over the win meter a glow (its sprites) and a flash,
	/// each fading in and out and growing from its first scale to its second on every win.
	/// </summary>
	public class HydraBladeSlotCelebrations : HydraSlotCelebrations
	{
		protected bool m_bCountupFreeSpinsInstantly;
		protected PhantomSprite[] pSprite_WinMeterGlow;
		protected float[] fWinMeterGlowScales = new float[2];
		protected PhantomRect[] pRects_WinMeterGlowPositions = new PhantomRect[1];
		protected PhantomSprite pSprite_WinMeterFlash;
		protected float[] fWinMeterFlashScales = new float[2];
		protected PhantomRect[] pRects_WinMeterFlashPositions = new PhantomRect[1];

		public HydraBladeSlotCelebrations(bool bShowingCash, bool bCountupFreeSpinsInstantly) : base(bShowingCash)
		{
			m_bCountupFreeSpinsInstantly = bCountupFreeSpinsInstantly;
		}

		protected override void HandlePayout(SlotEvent slotEvent)
		{
			base.HandlePayout(slotEvent);
			if (((SlotEventPayout)slotEvent).creditsPaid <= 0)
			{
				return;
			}
			float time = PhantomUtil.PhantomGetTimeMS();
			foreach (PhantomSprite sprite in GetGlowAndFlashSprites())
			{
				float[] scales = sprite == pSprite_WinMeterFlash ? fWinMeterFlashScales : fWinMeterGlowScales;
				sprite.QueueFade(time, 0f, 1f, 250f);
				sprite.QueueScale(time, scales[0], scales[1], 750f);
				sprite.QueueFade(time + 500f, 1f, 0f, 250f);
			}
		}

		public override void Update()
		{
			base.Update();
			foreach (PhantomSprite sprite in GetGlowAndFlashSprites())
			{
				sprite.Update();
			}
		}

		public override void DrawWinMeterCelebrations()
		{
			base.DrawWinMeterCelebrations();
			foreach (PhantomSprite sprite in GetGlowAndFlashSprites())
			{
				sprite.Draw();
			}
		}

		/// <summary>
		/// The glow and flash sprites that the game has set up.
		/// </summary>
		private PhantomArrayList<PhantomSprite> GetGlowAndFlashSprites()
		{
			PhantomArrayList<PhantomSprite> sprites = new PhantomArrayList<PhantomSprite>();
			foreach (PhantomSprite sprite in pSprite_WinMeterGlow ?? new PhantomSprite[0])
			{
				if (sprite != null)
				{
					sprites.Add(sprite);
				}
			}
			if (pSprite_WinMeterFlash != null)
			{
				sprites.Add(pSprite_WinMeterFlash);
			}
			return sprites;
		}
	}
}
