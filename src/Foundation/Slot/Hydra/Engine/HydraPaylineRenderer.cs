/*
 * Builds one coloured paybox sprite for each symbol of a winning line, then updates and draws
 * those sprites. CreatePayline resets before adding, so only the last line shown keeps its boxes,
 * and Reset empties both lists. The under list is drawn before the main list so its boxes sit
 * beneath; this class only clears it and never fills it.
 */
namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Draws the winning line that a reel set shows: a box over each of its symbols, in the line's
	/// colour. The line itself is drawn through its boxes (the art is the payline drawable).
	/// </summary>
	public class HydraPaylineRenderer
	{
		/// <summary>
		/// Reference screen size that converts the paybox texture's size into pixels.
		/// </summary>
		protected float SCREEN_WIDTH = 1280f;
		protected float SCREEN_HEIGHT = 720f;
		protected float fPayboxGraphicWidthPixels = 1f;
		protected float fPayboxGraphicHeightPixels = 1f;
		protected PhantomTexture pTexture_Payline;
		protected PhantomTexture pTexture_Paybox;
		protected PhantomSprite pControlSprite_ReelScaling;
		protected PhantomArrayList<PhantomSprite> pSpriteList_Payboxes = new PhantomArrayList<PhantomSprite>();
		protected PhantomArrayList<PhantomSprite> pSpriteList_PayboxesUnder = new PhantomArrayList<PhantomSprite>();
		protected bool bDisplayPayboxes = true;
		protected float fPaylineThickness;
		protected float fHighlighterThickness;

		public HydraPaylineRenderer(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable)
		{
			pTexture_Payline = paylineDrawable;
			pTexture_Paybox = payboxDrawable;
			// Without a paybox texture, or with a zero width, the pixel sizes keep their default
			// of 1. Otherwise, a texture width of 0.1 becomes 128 pixels.
			if (payboxDrawable != null && payboxDrawable.GetWidth() > 0f)
			{
				fPayboxGraphicWidthPixels = payboxDrawable.GetWidth() * SCREEN_WIDTH;
				fPayboxGraphicHeightPixels = payboxDrawable.GetHeight() * SCREEN_HEIGHT;
			}
		}

		public void SetPaylineThickness(float thickness) { fPaylineThickness = thickness; }
		public void SetHighlighterThickness(float thickness) { fHighlighterThickness = thickness; }

		public virtual void CreatePayline(WinningLineInfo payline)
		{
			Reset();
			CreateBoxes(payline);
		}

		public virtual void CreateBoxes(WinningLineInfo payline)
		{
			// No boxes are made without a paybox texture or while payboxes are off, and the lists
			// stay as Reset left them.
			if (pTexture_Paybox == null || !bDisplayPayboxes)
			{
				return;
			}
			foreach (HydraSymbol symbol in payline.GetSymbolsInPayline())
			{
				CreateBox(symbol, payline.payboxColor);
			}
		}

		protected virtual void CreateBox(HydraSymbol pSymbol, PhantomColor color)
		{
			PhantomSprite paybox = new PhantomSprite(pTexture_Paybox);
			paybox.SetColor(color);
			// Each box is centred on its symbol, so its size comes from the texture rather than
			// the symbol.
			paybox.SetMidPosition(pSymbol.GetMidPosition());
			pSpriteList_Payboxes.Add(paybox);
		}

		public virtual void Reset()
		{
			pSpriteList_Payboxes.Clear();
			pSpriteList_PayboxesUnder.Clear();
		}

		public virtual void Update()
		{
			foreach (PhantomSprite sprite in pSpriteList_PayboxesUnder)
			{
				sprite.Update();
			}
			foreach (PhantomSprite sprite in pSpriteList_Payboxes)
			{
				sprite.Update();
			}
		}

		/// <summary>
		/// Under boxes are drawn first so the main boxes cover them.
		/// </summary>
		public virtual void Draw()
		{
			foreach (PhantomSprite sprite in pSpriteList_PayboxesUnder)
			{
				sprite.Draw();
			}
			foreach (PhantomSprite sprite in pSpriteList_Payboxes)
			{
				sprite.Draw();
			}
		}
	}
}
