/*
 * HD payline renderer that fixes its screen size at 2048x1152 and, for each highlighted symbol,
 * builds two equally scaled paybox sprites centred on the symbol: a plain underlay and a tinted
 * copy, each added to its own inherited list.
 */
using Luxe;

namespace RENNOTIA.Foundation.Slot
{
	public class HydraPaylineRendererHD : HydraPaylineRenderer
	{
		public HydraPaylineRendererHD(PhantomTexture paylineDrawable, PhantomTexture payboxDrawable) : 
			base(paylineDrawable, payboxDrawable)
		{
			// Runs after the base constructor, so these values replace whatever the screen fields
			// held once base construction finished.
			SetWidthAndHeight();
		}
		
		/// <summary>
		/// Sets the width and height.
		/// </summary>
		private void SetWidthAndHeight( )
		{
			SCREEN_WIDTH = 2048f;
			SCREEN_HEIGHT = 1152f;
		}

		/// <summary>
		/// Sets the control sprite for reel scaling.
		/// </summary>
		public void SetControlSpriteForReelScaling( PhantomSprite ControlSprite_ReelScaling )
		{
			pControlSprite_ReelScaling = ControlSprite_ReelScaling;
		}
		
		/// <summary>
		/// Creates the box.
		/// </summary>
		protected override void CreateBox( HydraSymbol pSymbol , PhantomColor color  )
		{
			// SCREEN_WIDTH cancels out, leaving width × 1280 / graphic width × xScale ×
			// globalScale; e.g. width 0.1, graphic 128 px, scales 1 gives 1.0.
			float X_Scale_Pixels = pSymbol.GetSymbolWidth( ) * SCREEN_WIDTH * ( 1280f / SCREEN_WIDTH ) / fPayboxGraphicWidthPixels * pSymbol.GetRenderTransform().xScale * pSymbol.GetRenderTransform().globalScale;
			float Y_Scale_Pixels = pSymbol.GetSymbolHeight( ) * SCREEN_HEIGHT * ( 720f / SCREEN_HEIGHT ) / fPayboxGraphicHeightPixels * pSymbol.GetRenderTransform().yScale * pSymbol.GetRenderTransform().globalScale;
			
			// The underlay gets no colour; only the second sprite is tinted.
			PhantomSprite payboxUnder = new PhantomSprite( pTexture_Paybox );
			payboxUnder.SetMidPosition( pSymbol.GetMidPosition( ) );
			payboxUnder.SetXScale( X_Scale_Pixels );
			payboxUnder.SetYScale( Y_Scale_Pixels );
			pSpriteList_PayboxesUnder.Add( payboxUnder );
			
			PhantomSprite paybox = new PhantomSprite( pTexture_Paybox);
			paybox.SetColor( color );
			paybox.SetMidPosition( pSymbol.GetMidPosition( ) );
			paybox.SetXScale( X_Scale_Pixels );
			paybox.SetYScale( Y_Scale_Pixels );
			pSpriteList_Payboxes.Add( paybox );
		}
	}
}
