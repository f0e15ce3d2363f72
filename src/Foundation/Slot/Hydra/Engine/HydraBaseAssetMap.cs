/*
 * Loads the assets that Hydra games share. InitAssetConfigs registers the single HydraBase bundle,
 * and InitializeAssets then sets each public field by name: four textures through the JSON lookup
 * and seven sounds through GetPhantomSample. No other code here sets these fields, so they stay
 * null until InitializeAssets has run.
 */
namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The assets that every Hydra game shares: boxes, the payline and paybox art, and the click,
	/// help and reel-stop sounds.
	/// </summary>
	public class HydraBaseAssetMap : AssetMap
	{
		public PhantomTexture pTexture_whiteBox, pTexture_coloredBox, paylineDrawable, payboxDrawable;
		public PhantomSample pSample_Click, pSample_ClickToStart, pSample_help, pSample_helpNext, pSample_helpPrevious, pSample_helpReturnToGame, pSample_reelstop;

		public HydraBaseAssetMap(Atlas atlas) : base(atlas) { }

		protected override void InitAssetConfigs()
		{
			assetConfigs.Add(new AssetConfig("HydraBase.unity3d"));
		}

		protected override void InitializeAssets()
		{
			// Each string is the name the asset is looked up by. The two payline fields are
			// assigned here alongside the box textures.
			pTexture_whiteBox = GetPhantomTextureFromJSON("whiteBox");
			pTexture_coloredBox = GetPhantomTextureFromJSON("coloredBox");
			paylineDrawable = GetPhantomTextureFromJSON("payline");
			payboxDrawable = GetPhantomTextureFromJSON("paybox");
			pSample_Click = GetPhantomSample("Click");
			pSample_ClickToStart = GetPhantomSample("ClickToStart");
			pSample_help = GetPhantomSample("help");
			pSample_helpNext = GetPhantomSample("helpNext");
			pSample_helpPrevious = GetPhantomSample("helpPrevious");
			pSample_helpReturnToGame = GetPhantomSample("helpReturnToGame");
			pSample_reelstop = GetPhantomSample("reelstop");
		}
	}
}
