/*
 * Registers the files in the JackpotCanyon.unity3d bundle with the asset system, then turns them
 * into typed fields that other code reads: page and reel textures, symbol tile maps, per-symbol
 * animations, sounds, a font, and the math and screen-coordinate loaders. InitAssetConfigs must
 * list every file before InitializeAssets looks it up. Lookups use the first name given to each
 * AssetData or JsonAssetData. Within InitializeAssets, tile maps are built before the animations
 * that wrap them, because those animations read frame counts from them.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.WrapAround.JackpotCanyon
{
	public class JackpotCanyonAssetMap : AssetMap
	{
		/// <summary>
		/// Always three slots. InitializeAssets fills them in order with Page1, Page2 and Page3.
		/// </summary>
		public PhantomTexture[] pTextures_Page = new PhantomTexture[3];
		
		public PhantomTexture pTexture_ReelPlate;		
		public PhantomTexture pTexture_FSReelPlate;
		public PhantomTexture pTexture_TallyBackground;
		public PhantomTexture pTexture_TransInTally;
		public PhantomTexture pTexture_TransOutTally;
		
		public AnimatingTileMap pAnim_StartButton;
		public PhantomTexture pTexture_InfoText01;
		public PhantomTexture pTexture_InfoText02;
		public PhantomTexture pTexture_InfoText03;
		public PhantomTexture pTexture_InfoText04;
		
		public PhantomTileMap pTileMap_WildSymbolAnim;
		public PhantomTileMap pTileMap_BonusSymbolAnim;
		public PhantomTileMap pTileMap_FSBonusSymbolAnim;
		public PhantomTileMap pTileMap_FiveOfAKind;
		public PhantomTileMap pTileMap_Main;
		public PhantomTileMap pTileMap_Free;
		public PhantomTileMap pTileMap_RevealAnim;
		
		/// <summary>
		/// Indexed by symbol. Entry i wraps tile i of pTileMap_Main, in the order of the name list
		/// built in InitializeAssets.
		/// </summary>
		public AnimatingTileMap[] pAnims_Main;
		/// <summary>
		/// Same symbol indexing as pAnims_Main, built on pTileMap_Free.
		/// </summary>
		public AnimatingTileMap[] pAnims_Free;
		
		/// <summary>
		/// Five bonus-trigger sounds, loaded from SND_BTRIGGER1 to SND_BTRIGGER5 at indices 0 to 4.
		/// </summary>
		public PhantomSample[] pSamples_BTRIGGERxa;
		public PhantomSample pSample_WILD_SYMBOL;
		public PhantomSample pSample_REVEAL_SYMBOL;
		public PhantomSample pSample_BONUS_INTROYELL;
		public PhantomSample pSample_BONUS_INTROTUNE;
		public PhantomSample pSample_BONUS_CYMBALANDCHIMES;
		public PhantomSample pSample_BONUS_CYMBALSWELL;
		public PhantomSample pSample_BONUS_TUNE;
		public PhantomSample pSample_TALLY_TONE1;
		public PhantomSample pSample_TALLY_TONE2;
		public PhantomSample pSample_TALLY_TONE3;
		public PhantomSample pSample_TALLY_TONEEND;
		
		public PhantomFont pFont_TallyScreen;
		
		/// <summary>
		/// Built from the JackpotCanyon96Percent text file registered in InitAssetConfigs.
		/// </summary>
		public MathLoader ml_JackpotCanyon;
		public CoordLoader cl_JackpotCanyon;
		
		public JackpotCanyonAssetMap(Atlas atlas) : base(atlas)
		{
			
		}
		
		protected override void InitAssetConfigs()
		{
			// The base configs are added first, so this game's bundle config comes after them in
			// assetConfigs.
			base.InitAssetConfigs();
			// One config covers everything this game loads from the bundle. The first name of each
			// entry below is the key that InitializeAssets passes to the getters, so renaming one
			// side breaks the lookup.
			AssetConfig assetConfig = new AssetConfig("JackpotCanyon.unity3d");
			assetConfig.AddFileToLoad(new JsonAssetData("AlphaAssets1"));
			assetConfig.AddFileToLoad(new JsonAssetData("AlphaAssets2"));
			assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets1"));
			assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets2"));
			assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets3"));
			assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets4"));
			assetConfig.AddFileToLoad(new JsonAssetData("NonAlphaAssets5"));
			assetConfig.AddFileToLoad(new JsonAssetData("Fonts1"));
			// The math table and the screen coordinates are loaded as plain text. GetMathLoader
			// and GetCoordLoader parse them later under these same names.
			assetConfig.AddFileToLoad(new AssetData("JackpotCanyon96Percent", AssetType.Text));
			assetConfig.AddFileToLoad(new AssetData("JackpotCanyonUNITY_ScreenCoords", AssetType.Text));
			// Audio entries give a lookup key first and a second name after it. GetPhantomSample
			// is called with the first one, for example SND_BTRIGGER1.
			assetConfig.AddFileToLoad(new AssetData("SND_BTRIGGER1", "BONUS_TRIGGER_1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BTRIGGER2", "BONUS_TRIGGER_2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BTRIGGER3", "BONUS_TRIGGER_3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BTRIGGER4", "BONUS_TRIGGER_4", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BTRIGGER5", "BONUS_TRIGGER_5", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_WILD_SYMBOL", "WILD", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_MYSTERY_SYMBOL", "MYSTERY_SYMBOL", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_INTROYELL", "COWBOY_YELL", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_INTROTUNE", "TRANSITION_TO_BONUS_LOOP", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_CYMBALANDCHIMES", "CYMBAL_AND_CHIMES", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_CYMBALSWELL", "CYMBAL_SWELL", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_BONUS_TUNE", "BONUS_TUNEloshelf", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_TALLY_TONE1", "TALLY_TONE1", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_TALLY_TONE2", "TALLY_TONE2", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_TALLY_TONE3", "TALLY_TONE3", AssetType.Audio));
			assetConfig.AddFileToLoad(new AssetData("SND_TALLY_TONEEND", "TALLY_TONE_END", AssetType.Audio));
			// The config only takes effect once it is added to the shared list.
			assetConfigs.Add(assetConfig);
		}
		
		protected override void InitializeAssets()
		{
			// The base assets are set up before this game's lookups run.
			base.InitializeAssets();
			
			// The name uses i+1, so index 0 loads Page1 and index 2 loads Page3. Changing the
			// array size changes how many pages are requested.
			for (int i = 0; i < pTextures_Page.Length; i++) {
				pTextures_Page[i] =  GetPhantomTextureFromJSON("Page" + (i+1).ToString());
			}
			
			pTexture_ReelPlate = GetPhantomTextureFromJSON("BaseReelPlate");
			pTexture_FSReelPlate = GetPhantomTextureFromJSON("FSReelPlate");
			pTexture_TallyBackground = GetPhantomTextureFromJSON("TallyFrame");
			pTexture_TransInTally = GetPhantomTextureFromJSON("FSAwarded");
			pTexture_TransOutTally = GetPhantomTextureFromJSON("CreditsWon");
			
			string[] strAnim_StartButton = new string[2];
		    // The array is sized first and then filled by AssetMapUtil from the base name and
		    // separator. Its length is the number of entries requested, here two.
		    AssetMapUtil.PopulateStringArray(strAnim_StartButton, "StartButton", "_");
			PhantomTileMap pStartButtonTileMap = GetPhantomTileMap(strAnim_StartButton);
			pAnim_StartButton = new AnimatingTileMap(pStartButtonTileMap, 0, 1, 4f);
			
			// The lengths 19, 16, 16 and 9 set how many Wild, Bonus, FSBonus and FiveOfAKind
			// entries are requested from the loaded JSON.
			string[] tileMapName_Wild_Anim = new string[19];
		    AssetMapUtil.PopulateStringArray(tileMapName_Wild_Anim, "Wild", "_");
			
			string[] tileMapName_Bonus_Anim = new string[16];
		    AssetMapUtil.PopulateStringArray(tileMapName_Bonus_Anim, "Bonus", "_");
			
			string[] tileMapName_FSBonus_Anim = new string[16];
		    AssetMapUtil.PopulateStringArray(tileMapName_FSBonus_Anim, "FSBonus", "_");
			
			string[] tileMapName_FiveOfAKindAnim = new string[9];
		    AssetMapUtil.PopulateStringArray(tileMapName_FiveOfAKindAnim, "FiveOfAKind", "_");
			
			pTileMap_WildSymbolAnim = GetPhantomTileMap(tileMapName_Wild_Anim);
			pTileMap_BonusSymbolAnim = GetPhantomTileMap(tileMapName_Bonus_Anim);
			pTileMap_FSBonusSymbolAnim = GetPhantomTileMap(tileMapName_FSBonus_Anim);
			pTileMap_FiveOfAKind = GetPhantomTileMap(tileMapName_FiveOfAKindAnim);
			
			// The field numbers do not follow the JSON names. Field 01 loads InfoText_04, 02 loads
			// _03, 03 loads _01 and 04 loads _02. Code that reads these fields gets that mapping.
			pTexture_InfoText01 =  GetPhantomTextureFromJSON("InfoText_04");
			pTexture_InfoText02 =  GetPhantomTextureFromJSON("InfoText_03");
			pTexture_InfoText03 =  GetPhantomTextureFromJSON("InfoText_01");
			pTexture_InfoText04 =  GetPhantomTextureFromJSON("InfoText_02");

			// Position in this list is the symbol index. pAnims_Main[i] is built with index i
			// against this map, so reordering it changes which tile each animation shows.
			string[] tileMapName_Main = new string[]{ "WildSymbol", "JackpotSymbol",
													 "CowgirlSymbol","BarnSymbol",
													 "WheelBarrowSymbol", "HorseSymbol",
													 "AwardSymbol","LanternSymbol",
													 "SpadeSymbol", "HeartSymbol",
													 "DiamondSymbol","ClubSymbol",
													 "BonusSymbol", "BarndoorsSymbol"};
			
			// Follows the same positions as tileMapName_Main, so symbol i has the same meaning in
			// the base and free-spin maps.
			string[] tileMapName_Free = new string[]{"WildFSSymbol", "JackpotFSSymbol",
													 "CowgirlFSSymbol","BarnFSSymbol",
													 "WheelBarrowFSSymbol", "HorseFSSymbol",
													 "AwardFSSymbol","LanternFSSymbol",
													 "SpadeFSSymbol", "HeartFSSymbol",
													 "DiamondFSSymbol","ClubFSSymbol",
													 "BonusFSSymbol", "BarndoorsSymbol"};

			// These maps must exist before the animation arrays below, which take them as their
			// source.
			pTileMap_Main = GetPhantomTileMap(tileMapName_Main);
			pTileMap_Free = GetPhantomTileMap(tileMapName_Free);
			
			//Symbol Idle Animations Main Game
			pAnims_Main = new AnimatingTileMap[14];
			// Only entry 0 (the first name in the main list) and entry 12 get an extra animation
			// tile map. Its last frame is passed as GetNumFrames()-1; for example, 19 wild entries
			// give a value of 18. Every other entry passes null instead.
			pAnims_Main[0] = new AnimatingTileMap(pTileMap_Main, pTileMap_WildSymbolAnim, 0,0, pTileMap_WildSymbolAnim.GetNumFrames()-1, 16, false, 0f, 0,0);
			pAnims_Main[1] = new AnimatingTileMap(pTileMap_Main, null, 1,0, 0, 16f);
			pAnims_Main[2] = new AnimatingTileMap(pTileMap_Main, null, 2,0, 0, 16f);
			pAnims_Main[3] = new AnimatingTileMap(pTileMap_Main, null, 3,0, 0, 16f);
			pAnims_Main[4] = new AnimatingTileMap(pTileMap_Main, null, 4,0, 0, 16f);
			pAnims_Main[5] = new AnimatingTileMap(pTileMap_Main, null, 5,0, 0, 16f);
			pAnims_Main[6] = new AnimatingTileMap(pTileMap_Main, null, 6,0, 0, 16f);
			pAnims_Main[7] = new AnimatingTileMap(pTileMap_Main, null, 7,0, 0, 16f);
			pAnims_Main[8] = new AnimatingTileMap(pTileMap_Main, null, 8,0, 0, 16f);
			pAnims_Main[9] = new AnimatingTileMap(pTileMap_Main, null, 9,0, 0, 16f);
			pAnims_Main[10] = new AnimatingTileMap(pTileMap_Main, null, 10,0, 0, 16f);
			pAnims_Main[11] = new AnimatingTileMap(pTileMap_Main, null, 11,0, 0, 16f);
			// Entry 12 pairs the main-game bonus symbol with the Bonus strip, whose last frame is
			// 15 when its 16 entries are all found.
			pAnims_Main[12] = new AnimatingTileMap(pTileMap_Main, pTileMap_BonusSymbolAnim, 12,0, pTileMap_BonusSymbolAnim.GetNumFrames()-1,16, false, 0f, 0,0);
			pAnims_Main[13] = new AnimatingTileMap(pTileMap_Main, null, 13,0, 0, 16f);
			//Symbol Idle Animations Free Spins Game
			pAnims_Free = new AnimatingTileMap[14];
			pAnims_Free[0] = new AnimatingTileMap(pTileMap_Free, null, 0,0, 0, 16f);
			pAnims_Free[1] = new AnimatingTileMap(pTileMap_Free, null, 1,0, 0, 16f);
			pAnims_Free[2] = new AnimatingTileMap(pTileMap_Free, null, 2,0, 0, 16f);
			pAnims_Free[3] = new AnimatingTileMap(pTileMap_Free, null, 3,0, 0, 16f);
			pAnims_Free[4] = new AnimatingTileMap(pTileMap_Free, null, 4,0, 0, 16f);
			pAnims_Free[5] = new AnimatingTileMap(pTileMap_Free, null, 5,0, 0, 16f);
			pAnims_Free[6] = new AnimatingTileMap(pTileMap_Free, null, 6,0, 0, 16f);
			pAnims_Free[7] = new AnimatingTileMap(pTileMap_Free, null, 7,0, 0, 16f);
			pAnims_Free[8] = new AnimatingTileMap(pTileMap_Free, null, 8,0, 0, 16f);
			pAnims_Free[9] = new AnimatingTileMap(pTileMap_Free, null, 9,0, 0, 16f);
			pAnims_Free[10] = new AnimatingTileMap(pTileMap_Free, null, 10,0, 0, 16f);
			pAnims_Free[11] = new AnimatingTileMap(pTileMap_Free, null, 11,0, 0, 16f);
			// In free spins only entry 12 gets an extra strip, the FSBonus one. Entry 0 has none
			// here, unlike the main game.
			pAnims_Free[12] = new AnimatingTileMap(pTileMap_Free, pTileMap_FSBonusSymbolAnim, 12,0, pTileMap_FSBonusSymbolAnim.GetNumFrames()-1,16, false, 0f, 0,0);
			pAnims_Free[13] = new AnimatingTileMap(pTileMap_Free, null, 13,0, 0, 16f);
			
			string[] tileMapRevealAnimName = new string[9];
		    // Nine BarndoorReveal entries are requested, built the same way as the other named
		    // strips.
		    AssetMapUtil.PopulateStringArray(tileMapRevealAnimName, "BarndoorReveal", "_");
			pTileMap_RevealAnim = GetPhantomTileMap(tileMapRevealAnimName);
			
			// Reads the font from the Fonts1 JSON registered in InitAssetConfigs, under the given
			// name prefix.
			pFont_TallyScreen = GetPhantomFont("Fonts1", "TallyFont_");
			
			pSamples_BTRIGGERxa = new PhantomSample[5];
			pSamples_BTRIGGERxa[0] = GetPhantomSample("SND_BTRIGGER1");
			pSamples_BTRIGGERxa[1] = GetPhantomSample("SND_BTRIGGER2");
			pSamples_BTRIGGERxa[2] = GetPhantomSample("SND_BTRIGGER3");
			pSamples_BTRIGGERxa[3] = GetPhantomSample("SND_BTRIGGER4");
			pSamples_BTRIGGERxa[4] = GetPhantomSample("SND_BTRIGGER5");
			pSample_WILD_SYMBOL = GetPhantomSample("SND_WILD_SYMBOL");
			// The field is named for a reveal, but it loads the SND_MYSTERY_SYMBOL entry.
			pSample_REVEAL_SYMBOL = GetPhantomSample("SND_MYSTERY_SYMBOL");
			pSample_BONUS_INTROYELL = GetPhantomSample("SND_BONUS_INTROYELL");
			pSample_BONUS_INTROTUNE = GetPhantomSample("SND_BONUS_INTROTUNE");
			pSample_BONUS_CYMBALANDCHIMES = GetPhantomSample("SND_BONUS_CYMBALANDCHIMES");
			pSample_BONUS_CYMBALSWELL = GetPhantomSample("SND_BONUS_CYMBALSWELL");
			pSample_BONUS_TUNE = GetPhantomSample("SND_BONUS_TUNE");
			pSample_TALLY_TONE1 = GetPhantomSample("SND_TALLY_TONE1");
			pSample_TALLY_TONE2 = GetPhantomSample("SND_TALLY_TONE2");
			pSample_TALLY_TONE3 = GetPhantomSample("SND_TALLY_TONE3");
			pSample_TALLY_TONEEND = GetPhantomSample("SND_TALLY_TONEEND");
			
			// These names must match the text entries registered in InitAssetConfigs.
			ml_JackpotCanyon = GetMathLoader("JackpotCanyon96Percent");
			cl_JackpotCanyon = GetCoordLoader("JackpotCanyonUNITY_ScreenCoords");
		}
	}//End of class
} //End of namespace
