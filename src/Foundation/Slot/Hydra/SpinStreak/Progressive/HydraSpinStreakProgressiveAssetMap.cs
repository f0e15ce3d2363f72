/*
 * Names the gift-box pick'em's assets for the Spin Streak Progressive games and fetches them once
 * the bundle is read. InitAssetConfigs lists the bundle with its coordinate text, and
 * InitializeAssets takes the textures from JSON, the fonts from the Fonts set, and the tile maps,
 * sounds and coordinate loader by name.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.SpinStreak.Progressive
{
	/// <summary>
	/// The Spin Streak Progressive assets that the gift-box pick'em uses: its panel, meters, fonts,
	/// box and streak tiles and sounds (blank placeholders), and its screen coordinates, read by
	/// place in the file.
	/// </summary>
	public class HydraSpinStreakProgressiveAssetMap : AssetMap
	{
		public PhantomTexture pTexture_GiftBoxPanel, pTexture_GiftBoxInfo_01, pTexture_GiftBoxCashMeter, pTexture_GiftBoxWinMeter;
		public PhantomFont pFont_MessageBarFont, pFont_GiftBoxFont, pFont_GiftBoxFontGrey;
		public PhantomTileMap pTileMap_GemBox, pTileMap_Streaks;
		public PhantomSample pSample_SSP_GIFT_BOX_TRIGGERED, pSample_SSP_GIFT_BOX_OVERLAY, pSample_SSP_GIFT_BOX_PICKING_LOOP, pSample_SSP_GIFT_BOX_PICK, pSample_SSP_RESPINS_LOOP_AFTER_GIFT_BOX;
		public PhantomSample pSample_en_US_ALL_SYMBOLS_HELD, pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_1;
		public CoordLoader coordLoader_SSP;

		public HydraSpinStreakProgressiveAssetMap(Atlas atlas) : base(atlas) { }

		protected override void InitAssetConfigs()
		{
			AssetConfig config = new AssetConfig("HydraSpinStreakProgressive.unity3d");
			config.AddFileToLoad(new AssetData("SpinStreakProgressiveCoords", AssetType.Text));
			assetConfigs.Add(config);
		}

		private PhantomTileMap GetTiles(string name, int count)
		{
			// AssetMapUtil fills in the frame names from the prefix, one name per frame, and the
			// tile map holds that many frames in array order.
			string[] frames = new string[count];
			AssetMapUtil.PopulateStringArray(frames, name);
			return GetPhantomTileMap(frames);
		}

		protected override void InitializeAssets()
		{
			pTexture_GiftBoxPanel = GetPhantomTextureFromJSON("GiftBoxPanel");
			pTexture_GiftBoxInfo_01 = GetPhantomTextureFromJSON("GiftBoxInfo_01");
			pTexture_GiftBoxCashMeter = GetPhantomTextureFromJSON("GiftBoxCashMeter");
			pTexture_GiftBoxWinMeter = GetPhantomTextureFromJSON("GiftBoxWinMeter");
			pFont_MessageBarFont = GetPhantomFont("Fonts", "MessageBarFont");
			pFont_GiftBoxFont = GetPhantomFont("Fonts", "GiftBoxFont");
			pFont_GiftBoxFontGrey = GetPhantomFont("Fonts", "GiftBoxFontGrey");
			// 16 gem-box frames and 4 streak frames, so tile indices run 0 to 15 and 0 to 3.
			pTileMap_GemBox = GetTiles("GemBox_", 16);
			pTileMap_Streaks = GetTiles("Streak_", 4);
			pSample_SSP_GIFT_BOX_TRIGGERED = GetPhantomSample("SSP_GIFT_BOX_TRIGGERED");
			pSample_SSP_GIFT_BOX_OVERLAY = GetPhantomSample("SSP_GIFT_BOX_OVERLAY");
			pSample_SSP_GIFT_BOX_PICKING_LOOP = GetPhantomSample("SSP_GIFT_BOX_PICKING_LOOP");
			pSample_SSP_GIFT_BOX_PICK = GetPhantomSample("SSP_GIFT_BOX_PICK");
			pSample_SSP_RESPINS_LOOP_AFTER_GIFT_BOX = GetPhantomSample("SSP_RESPINS_LOOP_AFTER_GIFT_BOX");
			pSample_en_US_ALL_SYMBOLS_HELD = GetPhantomSample("en_US_ALL_SYMBOLS_HELD");
			pSample_en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_1 = GetPhantomSample("en_US_SELECT_A_GIFT_BOX_RUBY_OR_EMERALD_1");
			// Fetched by the name of the text file listed in InitAssetConfigs, so the two strings
			// have to match.
			coordLoader_SSP = GetCoordLoader("SpinStreakProgressiveCoords");
		}
	}
}
