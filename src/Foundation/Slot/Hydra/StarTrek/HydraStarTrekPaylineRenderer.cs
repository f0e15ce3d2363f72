/*
 * For each winning symbol on a payline, builds two animated paybox sprites sized and centred on
 * that symbol: a tinted copy in the under list and an untinted additive copy in the main list.
 * SPECIFIC_SYMBOLS lines use the high-pay animation; every other line type uses the regular one.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
	public class HydraStarTrekPaylineRenderer : HydraPaylineRenderer 
	{
		
		public HydraStarTrekPaylineRenderer( PhantomTexture paylineDrawable, PhantomTexture payboxDrawable ) : base( paylineDrawable, payboxDrawable ) {}

		public override void CreateBoxes( WinningLineInfo payline )
		{
			PhantomArrayList<HydraSymbol> blah = payline.GetSymbolsInPayline();
			PhantomColor payboxColor = payline.payboxColor;

			// Nothing is created unless the base paybox texture exists and paybox display is on,
			// even though the animations come from the asset map.
			if ( pTexture_Paybox != null && bDisplayPayboxes )
			{
				// Reads the first winningSymbolCount entries of the payline's symbol list.
				for( int j=0; j<payline.winningSymbolCount; j++)
				{
					switch( payline.winningLineType )
					{
						case WinningLineTypes.SPECIFIC_SYMBOLS:
							CreateAnimatingPayBox( HydraStarTrekAssetMap.Instance.pAnim_HighpayPaybox, blah.At( j ), payboxColor );
							break;
							
						default:
							CreateAnimatingPayBox( HydraStarTrekAssetMap.Instance.pAnim_Paybox, blah.At( j ), payboxColor );
							break;
					}
				}
			}
		}
		
		protected virtual void CreateAnimatingPayBox( AnimatingTileMap pAnimBox, HydraSymbol pSymbol, PhantomColor color )
		{
			// One timestamp is shared so both sprites start their animation together.
			float timeOffset = PhantomUtil.PhantomGetTimeMS();

			// Example: width 0.1, SCREEN_WIDTH 1280, a 128-pixel graphic and both scales 1 give
			// 0.1 × 1280 / 128 = 1.0.
			float symbolWidth = pSymbol.GetSymbolWidth() * SCREEN_WIDTH / fPayboxGraphicWidthPixels * pSymbol.GetRenderTransform().xScale * pSymbol.GetRenderTransform().globalScale;
			float symbolHeight = pSymbol.GetSymbolHeight() * SCREEN_HEIGHT / fPayboxGraphicHeightPixels * pSymbol.GetRenderTransform().yScale * pSymbol.GetRenderTransform().globalScale;
			
			PhantomSprite phantomSprite1 = new PhantomSprite( pAnimBox );
			phantomSprite1.SetColor( color );
			phantomSprite1.SetMidPosition( pSymbol.GetMidPosition() );
			phantomSprite1.SetXScale( symbolWidth );
			phantomSprite1.SetYScale( symbolHeight );
			
			phantomSprite1.QueueStartAnimation( timeOffset );
			pSpriteList_PayboxesUnder.Add( phantomSprite1 );
			
			PhantomSprite phantomSprite2 = new PhantomSprite( pAnimBox );
			phantomSprite2.SetMidPosition( pSymbol.GetMidPosition() );
			phantomSprite2.SetXScale( symbolWidth );
			phantomSprite2.SetYScale( symbolHeight );
			// This copy takes no colour and draws additively over the tinted copy below.
			phantomSprite2.SetAdditive( true );
			phantomSprite2.QueueStartAnimation( timeOffset );
			pSpriteList_Payboxes.Add( phantomSprite2 );
		}
	}
}
