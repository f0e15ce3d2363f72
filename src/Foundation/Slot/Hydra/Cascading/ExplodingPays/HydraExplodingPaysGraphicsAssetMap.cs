using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays
{
	public class HydraExplodingPaysGraphicsAssetMap : AssetMap {
		public CoordLoader pCoordLoader_ExplodingPays = null;							//!< stores GUI coords

		//GUI images
		public PhantomTexture pTexture_YouAre;										//!< the "you are" message texture
		public PhantomTexture pTexture_TotalWon;									//!< the credits won texture
		public PhantomTexture pTexture_BonusGuarantee;								//!< the bonus guarantee texture

		//Big win animations
		public PhantomTileMap pTileMap_BigWinLevel_1;								//!< frames for big win level 1
		public PhantomTileMap pTileMap_BigWinLevel_2;								//!< frames for big win level 2
		public PhantomTileMap pTileMap_BigWinLevel_3;								//!< frames for big win level 3
		public PhantomTileMap pTileMap_BigWinLevel_4;								//!< frames for big win level 4
		public AnimatingTileMap[] pAnimTileMap_BigWinLevels;						//!< animations for each big win level

		//Graphics
		public PhantomFont pFont_FSFont = null;											//!< the font resource for FS Won displays
		public PhantomFont pFont_GameFont = null;											//!< the font resource for the standard game font
		public PhantomFont pFont_MeterFont = null;										//!< the font resource for meter font
		public PhantomFont pFont_ThermometerFont = null;									//!< the font resource for FS thermometer font
		public PhantomFont pFont_PayPerSymbolFont = null;									//!< the font resource for pay per symbol displays


		//CONSTRUCTOR
		public HydraExplodingPaysGraphicsAssetMap (Atlas atlas):base(atlas) {
		}

		//lay the foundation for assets to be loaded into our asset dictionary
		protected override void InitAssetConfigs() {
			AssetConfig assets = new AssetConfig("HydraExplodingPaysFoundation.unity3d");
			// Loads AlphaAssets1 through AlphaAssets11; the upper bound must match the number of
			// those files in the bundle.
			for (int i = 1; i <= 11; ++i) {
				assets.AddFileToLoad(new JsonAssetData("AlphaAssets" + i.ToString()));
			}
			assets.AddFileToLoad(new JsonAssetData("Fonts1"));
			// The coordinates are read as plain text, and the same name is passed to
			// GetCoordLoader at the end of InitializeAssets, so both must change together.
			assets.AddFileToLoad(new AssetData("ExplodingPaysUnity_ScreenCoords", AssetType.Text));
			this.assetConfigs.Add(assets);
		}

		//builds the list of frame names for one big win level
		private static string[] BuildBigWinFrameNames(int iLevel, int nFrames) {
			string[] frames = new string[nFrames];
			for (int i = 0; i < nFrames; ++i) {
				// Frame numbers start at 1 and are padded to two digits, so level 2, frame 7 gives
				// "BigWinLevel2_07".
				frames[i] = "BigWinLevel" + iLevel.ToString() + "_" + (i + 1).ToString("00");
			}
			return frames;
		}

		//THIS IS THE METHOD IN WHICH YOU WANT TO FILL YOUR ASSET LIST/DICT WITH LISTS
		protected override void InitializeAssets()
		{
			//get GUI textures
			this.pTexture_YouAre = this.GetPhantomTextureFromJSON("YouAre");
			this.pTexture_TotalWon = this.GetPhantomTextureFromJSON("CreditsWon");
			this.pTexture_BonusGuarantee = this.GetPhantomTextureFromJSON("BonusGuarantee");

			//get big win frames
			pTileMap_BigWinLevel_1 = this.GetPhantomTileMap(BuildBigWinFrameNames(1, 74));
			// Level 2 has 73 frames while the others have 74; each count must match the frames in
			// the atlas.
			pTileMap_BigWinLevel_2 = this.GetPhantomTileMap(BuildBigWinFrameNames(2, 73));
			pTileMap_BigWinLevel_3 = this.GetPhantomTileMap(BuildBigWinFrameNames(3, 74));
			pTileMap_BigWinLevel_4 = this.GetPhantomTileMap(BuildBigWinFrameNames(4, 74));

			//build big win animations
			pAnimTileMap_BigWinLevels = new AnimatingTileMap[4];
			// The slot index is the level minus one, so level 1 sits at slot 0.
			pAnimTileMap_BigWinLevels[0] = new AnimatingTileMap(pTileMap_BigWinLevel_1, pTileMap_BigWinLevel_1, 0, 0, 69, 16f, true, 0f, 69, 15);
			pAnimTileMap_BigWinLevels[1] = new AnimatingTileMap(pTileMap_BigWinLevel_2, pTileMap_BigWinLevel_2, 0, 0, 69, 16f, true, 0f, 69, 15);
			pAnimTileMap_BigWinLevels[2] = new AnimatingTileMap(pTileMap_BigWinLevel_3, pTileMap_BigWinLevel_3, 0, 0, 69, 16f, true, 0f, 69, 15);
			// Level 4 passes 58 where the other levels pass 69, in both positions.
			pAnimTileMap_BigWinLevels[3] = new AnimatingTileMap(pTileMap_BigWinLevel_4, pTileMap_BigWinLevel_4, 0, 0, 58, 16f, true, 0f, 58, 15);

			//get fonts
			pFont_FSFont = this.GetPhantomFont("Fonts1", "FSFont_");
			// Fonts are looked up in Fonts1, which InitAssetConfigs must add.
			pFont_GameFont = this.GetPhantomFont("Fonts1", "GameFont_");
			pFont_MeterFont = this.GetPhantomFont("Fonts1", "MeterFont_");
			pFont_ThermometerFont = this.GetPhantomFont("Fonts1", "ThermometerFont_");
			pFont_PayPerSymbolFont = this.GetPhantomFont("Fonts1", "PayPerSymFont_");

			pCoordLoader_ExplodingPays = GetCoordLoader("ExplodingPaysUnity_ScreenCoords");
		}
	}
}
