/*
 * Loads and holds every Mystical Dragons asset: textures, tile maps, per-symbol animations,
 * sounds, and the math and screen-coordinate loaders. InitAssetConfigs queues the files of one
 * bundle by name, and InitializeAssets later fetches them by the same names into the public fields
 * that game classes read, such as the infotext manager reading pTileMap_InfoText. Renaming an
 * asset means changing it in both methods. Tile-map frame names are built from fixed counts, so
 * each array length sets how many numbered frames are requested.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.MysticalDragons
{
	public class MysticalDragonsAssetMap : AssetMap
	{
		/// <summary>
		/// Six payglass pages, looked up in InitializeAssets under the JSON names Page1 to Page6.
		/// </summary>
		public PhantomTexture	pTexture_PayglassPage1;
		public PhantomTexture	pTexture_PayglassPage2;
		public PhantomTexture	pTexture_PayglassPage3;
		public PhantomTexture	pTexture_PayglassPage4;
		public PhantomTexture	pTexture_PayglassPage5;
		public PhantomTexture	pTexture_PayglassPage6;

		/// <summary>
		/// Reel plate and kidney textures, each in a base and a free-spin version, all requested at
		/// 1280 by 720.
		/// </summary>
		public PhantomTexture	pTexture_ReelPlateDrawable;
		public PhantomTexture	pTexture_FreeSpinReelPlateDrawable;
		public PhantomTexture	pTexture_BaseCreditsKidney;
		public PhantomTexture	pTexture_FSCreditsKidney;
		public PhantomTexture	pTexture_BaseTotalBetKidney;
		public PhantomTexture	pTexture_FSTotalBetKidney;

		/// <summary>
		/// The two static symbol sheets hold 13 tiles in symbol-id order; the other tile maps hold
		/// numbered animation frames.
		/// </summary>
		public PhantomTileMap	pTileMap_MainStaticSymbols;
		public PhantomTileMap	pTileMap_FreeStaticSymbols;
		public PhantomTileMap	pTileMap_InfoText;
		public PhantomTileMap	pTileMap_LongDoor;
		public PhantomTileMap	pTileMap_TransMessage;
		public PhantomTileMap	pTileMap_LongWild;
		public PhantomTileMap	pTileMap_Bonus;
		public PhantomTileMap	pTileMap_Wild;
		public PhantomTileMap	pTileMap_RetriggerFX;

		/// <summary>
		/// Indexed by symbol id 0 to 12, in step with the 13 pay rows of the math class; index 0
		/// animates the wild, 12 the bonus, and 1 to 11 show one static tile.
		/// </summary>
		public AnimatingTileMap[]		pAnimTilemap_Main;
		public AnimatingTileMap[]		pAnimTilemap_Free;
		/// <summary>
		/// Plays all 42 LongWild frames, from tile 0 to tile 41.
		/// </summary>
		public AnimatingTileMap			pAnim_LongWild;

		/// <summary>
		/// One field per audio file queued in InitAssetConfigs.
		/// </summary>
		public PhantomSample	pSample_BaseBangupLoop;
		public PhantomSample	pSample_BaseBangupStinger;
		public PhantomSample	pSample_BonusBangupLoop;
		public PhantomSample	pSample_BonusBangupStinger;
		public PhantomSample	pSample_BonusDragonFireSFX;
		public PhantomSample	pSample_BonusTriggeredMB;
		public PhantomSample	pSample_DoorsOpenClose;
		public PhantomSample	pSample_DragonFlame;
		public PhantomSample	pSample_FS_BonusTrig;
		public PhantomSample	pSample_JG_Bonus_Trig1;
		public PhantomSample	pSample_MDAmbienceSFXLoop;
		public PhantomSample	pSample_MDAnticipation;
		public PhantomSample	pSample_MDTrigger1;
		public PhantomSample	pSample_MDTrigger2;
		public PhantomSample	pSample_MDTrigger3;
		public PhantomSample	pSample_MusicMDAmbientSpins;
		public PhantomSample	pSample_MusicMysticalDragonsIntroLoop;
		public PhantomSample	pSample_MusicMysticalDragonsLoop;
		public PhantomSample	pSample_MusicMysticalDragonsOutro;

		public PhantomFont		pFont_TransitionMessage;

		/// <summary>
		/// Read from the MysticalDragons96 and MysticalDragonsUnity_ScreenCoords text assets.
		/// </summary>
		public MathLoader		ml_MysticalDragons;
		public CoordLoader		cl_MysticalDragons;

		public MysticalDragonsAssetMap(Atlas atlas) : base(atlas) { }

		protected override void InitAssetConfigs()
		{
			// Runs the base setup before this game's bundle is built and added.
			base.InitAssetConfigs();

			AssetConfig pConfig = new AssetConfig("MysticalDragons.unity3d");

			// i is shared by the three loops and reset to 0 before the last two; names are
			// 1-based, giving ReelPlates1 to 2, AlphaAssets1 to 3 and NonAlphaAssets1 to 8.
			int i = 0;
			for (; i < 2; i++) { pConfig.AddFileToLoad(new JsonAssetData("ReelPlates" + (i + 1))); }
			for (i = 0; i < 3; i++) { pConfig.AddFileToLoad(new JsonAssetData("AlphaAssets" + (i + 1))); }
			for (i = 0; i < 8; i++) { pConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets" + (i + 1))); }

			// These two text names must match the GetMathLoader and GetCoordLoader calls in
			// InitializeAssets.
			pConfig.AddFileToLoad(new AssetData("MysticalDragons96", AssetType.Text));
			pConfig.AddFileToLoad(new AssetData("MysticalDragonsUnity_ScreenCoords", AssetType.Text));
			// Each audio name here is fetched again verbatim by GetPhantomSample; a name left out
			// of this list is not queued for loading.
			pConfig.AddFileToLoad(new AssetData("Base_Bangup_LOOP", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("Base_Bangup_STINGER", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("Bonus_Bangup_LOOP", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("Bonus_Bangup_STINGER", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("BonusDragonFireSFX", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("BonusTriggeredMB", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("DoorsOpenClose", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("DragonFlame", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("FS_BonusTrig", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("JG_Bonus_Trig1", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("MD_AmbienceSFXLoop", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("MD_Anticipation", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("MD_Trigger1", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("MD_Trigger2", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("MD_Trigger3", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("Music_MDAmbientSpins", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("Music_MysticalDragonsIntroLoop", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("Music_MysticalDragonsLoop", AssetType.Audio));
			pConfig.AddFileToLoad(new AssetData("Music_MysticalDragonsOutro", AssetType.Audio));

			// The config is registered only after every file has been added to it.
			assetConfigs.Add(pConfig);
		}

		protected override void InitializeAssets()
		{
			// Size handed to every GetPhantomTextureFromJSON call below.
			int iDefaultCreatedTextureWidth = 1280;
			int iDefaultCreatedTextureHeight = 720;

			// Array lengths set how many numbered frames each tile map gets, for example 42
			// LongWild frames and 61 bonus frames.
			string[] aszInfoTextPNGNames = new string[5];
			string[] aszLongDoorPNGNames = new string[12];
			string[] aszTransMessagePNGNames = new string[3];
			string[] aszLongWildPNGNames = new string[42];
			string[] aszBonusPNGNames = new string[61];
			string[] aszWildPNGNames = new string[18];
			string[] aszRetriggerPNGNames = new string[9];
			// Listed in symbol-id order: index 0 is the dragon and 12 the scatter, matching the
			// indices used in pAnimTilemap_Main.
			string[] aszMainStaticSymbolsPNGNames = new string[13]
			{
				"DragonSymbol", "EmperrorSymbol", "PrincessSymbol", "HorseSymbol", "GoldIngotSymbol", "FrogSymbol",
				"ScrollsSymbol", "VaseSymbol", "LotusSymbol", "RoseSymbol", "PeachesSymbol", "LaichiSymbol", "Scatter_01"
			};
			// Same order as the main set, with FS variants for ids 1 to 11; ids 0 and 12 reuse the
			// main tile names.
			string[] aszFreeStaticSymbolsPNGNames = new string[13]
			{
				"DragonSymbol", "EmperrorSymbolFS", "PrincessSymbolFS", "HorseSymbolFS", "GoldIngotSymbolFS", "FrogSymbolFS",
				"ScrollsSymbolFS", "VaseSymbolFS", "LotusSymbolFS", "RoseSymbolFS", "PeachesSymbolFS", "LaichiSymbolFS", "Scatter_01"
			};

			// Frame names are 1-based and two-digit: i = 0 gives InfoText_01, i = 8 gives
			// InfoText_09, and i = 9 would give InfoText_10. Each loop below follows the same
			// rule.
			for (int i = 0; i < aszInfoTextPNGNames.Length; i++)
			{
				if (i < 9) { aszInfoTextPNGNames[i] = "InfoText_0" + (i + 1); }
				else { aszInfoTextPNGNames[i] = "InfoText_" + (i + 1); }
			}

			for (int i = 0; i < aszLongDoorPNGNames.Length; i++)
			{
				if (i < 9) { aszLongDoorPNGNames[i] = "LongDoor_0" + (i + 1); }
				else { aszLongDoorPNGNames[i] = "LongDoor_" + (i + 1); }
			}

			for (int i = 0; i < aszTransMessagePNGNames.Length; i++)
			{
				if (i < 9) { aszTransMessagePNGNames[i] = "TransMessage_0" + (i + 1); }
				else { aszTransMessagePNGNames[i] = "TransMessage_" + (i + 1); }
			}

			for (int i = 0; i < aszLongWildPNGNames.Length; i++)
			{
				if (i < 9) { aszLongWildPNGNames[i] = "LongWild_0" + (i + 1); }
				else { aszLongWildPNGNames[i] = "LongWild_" + (i + 1); }
			}

			// Bonus frames are named Scatter_01 to Scatter_61; Scatter_01 is also tile 12 of both
			// static symbol sheets.
			for (int i = 0; i < aszBonusPNGNames.Length; i++)
			{
				if (i < 9) { aszBonusPNGNames[i] = "Scatter_0" + (i + 1); }
				else { aszBonusPNGNames[i] = "Scatter_" + (i + 1); }
			}

			for (int i = 0; i < aszWildPNGNames.Length; i++)
			{
				if (i < 9) { aszWildPNGNames[i] = "Wild_0" + (i + 1); }
				else { aszWildPNGNames[i] = "Wild_" + (i + 1); }
			}

			for (int i = 0; i < aszRetriggerPNGNames.Length; i++)
			{
				if (i < 9) { aszRetriggerPNGNames[i] = "Retrigger_0" + (i + 1); }
				else { aszRetriggerPNGNames[i] = "Retrigger_" + (i + 1); }
			}

			// Tile maps are built only after every name array is filled.
			pTileMap_InfoText = GetPhantomTileMap(aszInfoTextPNGNames);
			pTileMap_LongDoor = GetPhantomTileMap(aszLongDoorPNGNames);
			pTileMap_TransMessage = GetPhantomTileMap(aszTransMessagePNGNames);
			pTileMap_LongWild = GetPhantomTileMap(aszLongWildPNGNames);
			pTileMap_Bonus = GetPhantomTileMap(aszBonusPNGNames);
			pTileMap_Wild = GetPhantomTileMap(aszWildPNGNames);
			pTileMap_RetriggerFX = GetPhantomTileMap(aszRetriggerPNGNames);
			// The same tile map is passed as both sources, and the last frame is the array length
			// minus one, here 41.
			pAnim_LongWild = new AnimatingTileMap(pTileMap_LongWild, pTileMap_LongWild, 0, 0, aszLongWildPNGNames.Length - 1, 16f, false);

			pTileMap_MainStaticSymbols = GetPhantomTileMap(aszMainStaticSymbolsPNGNames);
			pTileMap_FreeStaticSymbols = GetPhantomTileMap(aszFreeStaticSymbolsPNGNames);

			// Size 13 covers symbol ids 0 to 12.
			pAnimTilemap_Main = new AnimatingTileMap[13];
			pAnimTilemap_Free = new AnimatingTileMap[13];

			// Ids 1 to 11 point at the tile of the same index in the static sheet, with no second
			// tile map.
			pAnimTilemap_Main[1] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 1, 0, 0, 16f);
			pAnimTilemap_Main[2] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 2, 0, 0, 16f);
			pAnimTilemap_Main[3] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 3, 0, 0, 16f);
			pAnimTilemap_Main[4] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 4, 0, 0, 16f);
			pAnimTilemap_Main[5] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 5, 0, 0, 16f);
			pAnimTilemap_Main[6] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 6, 0, 0, 16f);
			pAnimTilemap_Main[7] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 7, 0, 0, 16f);
			pAnimTilemap_Main[8] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 8, 0, 0, 16f);
			pAnimTilemap_Main[9] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 9, 0, 0, 16f);
			pAnimTilemap_Main[10] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 10, 0, 0, 16f);
			pAnimTilemap_Main[11] = new AnimatingTileMap(pTileMap_MainStaticSymbols, null, 11, 0, 0, 16f);
			// Ids 0 and 12 use the wild and bonus animations instead, so static tiles 0 and 12 are
			// never placed in this array.
			pAnimTilemap_Main[0] = new AnimatingTileMap(pTileMap_Wild, pTileMap_Wild, 0, 0, aszWildPNGNames.Length - 1, 16f, false);
			pAnimTilemap_Main[12] = new AnimatingTileMap(pTileMap_Bonus, pTileMap_Bonus, 0, 0, aszBonusPNGNames.Length - 1, 16f, false);

			// The free-spin set follows the main one and swaps only ids 1 to 11 to the FS sheet.
			pAnimTilemap_Free[1] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 1, 0, 0, 16f);
			pAnimTilemap_Free[2] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 2, 0, 0, 16f);
			pAnimTilemap_Free[3] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 3, 0, 0, 16f);
			pAnimTilemap_Free[4] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 4, 0, 0, 16f);
			pAnimTilemap_Free[5] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 5, 0, 0, 16f);
			pAnimTilemap_Free[6] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 6, 0, 0, 16f);
			pAnimTilemap_Free[7] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 7, 0, 0, 16f);
			pAnimTilemap_Free[8] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 8, 0, 0, 16f);
			pAnimTilemap_Free[9] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 9, 0, 0, 16f);
			pAnimTilemap_Free[10] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 10, 0, 0, 16f);
			pAnimTilemap_Free[11] = new AnimatingTileMap(pTileMap_FreeStaticSymbols, null, 11, 0, 0, 16f);
			// Wild and bonus animations read the same pTileMap_Wild and pTileMap_Bonus as the main
			// set.
			pAnimTilemap_Free[0] = new AnimatingTileMap(pTileMap_Wild, pTileMap_Wild, 0, 0, aszWildPNGNames.Length - 1, 16f, false);
			pAnimTilemap_Free[12] = new AnimatingTileMap(pTileMap_Bonus, pTileMap_Bonus, 0, 0, aszBonusPNGNames.Length - 1, 16f, false);

			// Reel plates, kidneys and payglass pages are all requested at the default 1280 by 720
			// size.
			pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("BaseReelPlate", iDefaultCreatedTextureWidth, iDefaultCreatedTextureHeight);
			pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FSReelPlate", iDefaultCreatedTextureWidth, iDefaultCreatedTextureHeight);
			pTexture_BaseCreditsKidney	= GetPhantomTextureFromJSON("BaseCreditsKidney", iDefaultCreatedTextureWidth, iDefaultCreatedTextureHeight);
			pTexture_FSCreditsKidney		= GetPhantomTextureFromJSON("FSCreditsKidney", iDefaultCreatedTextureWidth, iDefaultCreatedTextureHeight);
			pTexture_BaseTotalBetKidney	= GetPhantomTextureFromJSON("BaseTotalBetKidney", iDefaultCreatedTextureWidth, iDefaultCreatedTextureHeight);
			pTexture_FSTotalBetKidney	= GetPhantomTextureFromJSON("FSTotalBetKidney", iDefaultCreatedTextureWidth, iDefaultCreatedTextureHeight);
			pTexture_PayglassPage1			= GetPhantomTextureFromJSON("Page1", iDefaultCreatedTextureWidth, iDefaultCreatedTextureHeight);
			pTexture_PayglassPage2			= GetPhantomTextureFromJSON("Page2", iDefaultCreatedTextureWidth, iDefaultCreatedTextureHeight);
			pTexture_PayglassPage3			= GetPhantomTextureFromJSON("Page3", iDefaultCreatedTextureWidth, iDefaultCreatedTextureHeight);
			pTexture_PayglassPage4			= GetPhantomTextureFromJSON("Page4", iDefaultCreatedTextureWidth, iDefaultCreatedTextureHeight);
			pTexture_PayglassPage5			= GetPhantomTextureFromJSON("Page5", iDefaultCreatedTextureWidth, iDefaultCreatedTextureHeight);
			pTexture_PayglassPage6			= GetPhantomTextureFromJSON("Page6", iDefaultCreatedTextureWidth, iDefaultCreatedTextureHeight);

			// Loader names match the text assets queued in InitAssetConfigs.
			ml_MysticalDragons = GetMathLoader("MysticalDragons96");
			cl_MysticalDragons = GetCoordLoader("MysticalDragonsUnity_ScreenCoords");

			// Each sample name matches an audio file queued in InitAssetConfigs.
			pSample_BaseBangupLoop					= GetPhantomSample("Base_Bangup_LOOP");
			pSample_BaseBangupStinger				= GetPhantomSample("Base_Bangup_STINGER");
			pSample_BonusBangupLoop				= GetPhantomSample("Bonus_Bangup_LOOP");
			pSample_BonusBangupStinger			= GetPhantomSample("Bonus_Bangup_STINGER");
			pSample_BonusDragonFireSFX			= GetPhantomSample("BonusDragonFireSFX");
			pSample_BonusTriggeredMB				= GetPhantomSample("BonusTriggeredMB");
			pSample_DoorsOpenClose					= GetPhantomSample("DoorsOpenClose");
			pSample_DragonFlame					= GetPhantomSample("DragonFlame");
			pSample_FS_BonusTrig					= GetPhantomSample("FS_BonusTrig");
			pSample_JG_Bonus_Trig1					= GetPhantomSample("JG_Bonus_Trig1");
			pSample_MDAmbienceSFXLoop			= GetPhantomSample("MD_AmbienceSFXLoop");
			pSample_MDAnticipation				= GetPhantomSample("MD_Anticipation");
			pSample_MDTrigger1						= GetPhantomSample("MD_Trigger1");
			pSample_MDTrigger2						= GetPhantomSample("MD_Trigger2");
			pSample_MDTrigger3						= GetPhantomSample("MD_Trigger3");
			pSample_MusicMDAmbientSpins	= GetPhantomSample("Music_MDAmbientSpins");
			pSample_MusicMysticalDragonsIntroLoop	= GetPhantomSample("Music_MysticalDragonsIntroLoop");
			pSample_MusicMysticalDragonsLoop	= GetPhantomSample("Music_MysticalDragonsLoop");
			pSample_MusicMysticalDragonsOutro	= GetPhantomSample("Music_MysticalDragonsOutro");
		}
	}
}
