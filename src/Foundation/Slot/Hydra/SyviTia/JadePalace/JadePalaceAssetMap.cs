/*
 * Builds the textures, tile maps, animated symbol maps, fonts, sound samples and data loaders for
 * one slot game from a single asset bundle. InitAssetConfigs registers the bundle and the named
 * files inside it. InitializeAssets then fetches each asset by those same names and stores it in a
 * public field that other game code reads. Numbered loops generate frame-name lists, which are
 * wrapped in tile maps and then combined into per-symbol AnimatingTileMap arrays for the base and
 * free-spin reels. Lookups depend on the keys registered earlier, and later statements read fields
 * set by earlier ones, so statement order matters.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.SyviTia.JadePalace {
	/// <summary>
	/// Every asset is a public field that callers read directly. Fields assigned in
	/// InitializeAssets stay null, or keep their initializer value, until that method has run.
	/// </summary>
	public class JadePalaceAssetMap : AssetMap {

		//ReelPlate
		public PhantomTexture pTexture_ReelPlateDrawable;
		/// <summary>
		/// Fetched from the "FreeSpinsBG" texture name.
		/// </summary>
		public PhantomTexture pTexture_ReelPlateFSDrawable;
		/// <summary>
		/// Fetched from the "PickBG" texture name and shown behind the pick screen fields below.
		/// </summary>
		public PhantomTexture pTexture_ReelPlatePickem;

		public PhantomTexture pTexture_Logo;

		/// <summary>
		/// Three help pages, fetched as HelpScreen_01 to HelpScreen_03.
		/// </summary>
		public PhantomTexture pTexture_HelpScreen_01;
		public PhantomTexture pTexture_HelpScreen_02;
		public PhantomTexture pTexture_HelpScreen_03;

		public PhantomTexture pTexture_JadeBackground;
		public PhantomTexture pTexture_DragonRight;
		public PhantomTexture pTexture_DragonLeft;
		/// <summary>
		/// Fetched from "FreeSpinsUITop", the same texture name that pTexture_FSTopUI uses.
		/// </summary>
		public PhantomTexture pTexture_MultiplierBar;

		public PhantomTexture pTexture_PickUI;
		public PhantomTexture pTexture_SelectARocket;
		public PhantomTexture pTexture_PickBox;
		public PhantomTexture pTexture_PickDash;
		/// <summary>
		/// Seven prize images indexed by prize slot. InitializeAssets fills all seven, and slots 5
		/// and 6 get the same texture name. The grey array below is filled slot for slot, so one
		/// index gives the coloured and the greyed form of one prize.
		/// </summary>
		public PhantomTexture[] pTextures_PickemPrizes = new PhantomTexture[7];
		/// <summary>
		/// Same size and slot order as pTextures_PickemPrizes; the two arrays must stay parallel.
		/// </summary>
		public PhantomTexture[] pTextures_PickemPrizesGrey = new PhantomTexture[7];

		/// <summary>
		/// Fetched from the same texture name as pTextures_PickemPrizes[0].
		/// </summary>
		public PhantomTexture pTexture_WildJadeSymbol;
		public PhantomTexture pTexture_WildSymbol;

		public PhantomTexture pTexture_TallyUI;
		public PhantomTexture pTexture_GongTop;
		public PhantomTexture pTexture_GongUI;
		public PhantomTexture pTexture_PickAGong;

		/// <summary>
		/// Fetched from PickTag_04, outside both prize arrays.
		/// </summary>
		public PhantomTexture pTexture_FreePick;
		public PhantomTexture pTexture_FSTopUI;

		/// <summary>
		/// Four slots but only two textures: slots 0 and 1 both load MenuButton_01, and slots 2 and
		/// 3 both load MenuButton_02.
		/// </summary>
		public PhantomTexture[] pTexture_HelpButtons = new PhantomTexture[4];

		/// <summary>
		/// Twelve-tile static symbol sheet whose order lines up with the index argument passed to
		/// each pAnimTilemap_Main entry. The free-spin sheet below uses the same twelve positions.
		/// </summary>
		public PhantomTileMap pTileMap_MainStaticSymbols;

		public PhantomTileMap pTileMap_FreeStaticSymbols;

		public PhantomTileMap pTileMap_JadeWelcome;
		public PhantomTileMap pTileMap_JadeTally;
		/// <summary>
		/// Frame sequences for the pick-feature pop-ups; each is built from a numbered name list in
		/// InitializeAssets.
		/// </summary>
		public PhantomTileMap pTileMap_JadeSelectAGong;
		public PhantomTileMap pTileMap_Jade2xMultiplier;
		public PhantomTileMap pTileMap_Jade3xMultiplier;
		public PhantomTileMap pTileMap_Jade4xWellDone;
		public PhantomTileMap pTileMap_Gong;
		/// <summary>
		/// Built from a six-entry list in which each InfoText tile appears twice in a row, so
		/// entries 0 and 1, 2 and 3, and 4 and 5 name the same image.
		/// </summary>
		public PhantomTileMap pTileMap_BaseInfoText;
		public PhantomTileMap pTileMap_PickPops;
		public PhantomTexture pTexture_BaseDash;
		public PhantomTexture pTexture_FSDash;

		/// <summary>
		/// Frame sequences for the three symbols that animate in the base game. Their frame counts
		/// give the end-frame argument of the first three pAnimTilemap_Main entries.
		/// </summary>
		public PhantomTileMap pTileMap_WildAnim;
		public PhantomTileMap pTileMap_JadeAnim;
		public PhantomTileMap pTileMap_GemsAnim;

		/// <summary>
		/// Three frames, Transition_01 to Transition_03.
		/// </summary>
		public PhantomTileMap pTileMap_Transition;

		/// <summary>
		/// One AnimatingTileMap per symbol index 0 to 11, created in InitializeAssets; null before
		/// that.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_Main;
		/// <summary>
		/// Twelve entries built on the free-spin static sheet, in the same index order as
		/// pAnimTilemap_Main.
		/// </summary>
		public AnimatingTileMap[] pAnimTileMap_Free;

		/// <summary>
		/// All four fonts come from the single "Fonts" JSON file, each with its own name prefix.
		/// </summary>
		public PhantomFont pFont_BonusMeterFont;
		public PhantomFont pFont_PickFont;
		public PhantomFont pFont_PickGreyFont;
		public PhantomFont pFont_TallyFont;

		/// <summary>
		/// Rocket animations in the order red, yellow, green, blue. Blue has 25 frame names and the
		/// others have 24.
		/// </summary>
		public PhantomTileMap[] pTilemap_Rockets = new PhantomTileMap[4];
		/// <summary>
		/// Firework bursts in the order orange, green, blue, each built from 36 frame names.
		/// </summary>
		public PhantomTileMap[] pTilemap_Fireworks = new PhantomTileMap[3];

		/// <summary>
		/// Holds the same objects as pSample_REEL1 to pSample_REEL8 in that order, so index n plays
		/// REEL(n+1).
		/// </summary>
		public PhantomSample[] pSamples_StoryboardMusic = new PhantomSample[8];

		/// <summary>
		/// Holds the four FIRESWAMP_SELECT_FREESPINS samples in numeric order; index 0 is _1.
		/// </summary>
		public PhantomSample[] pSamples_SelectFreeSpins = new PhantomSample[4];

		/// <summary>
		/// Each sample field starts as a fresh PhantomSample from its initializer and is
		/// overwritten in InitializeAssets. Code that reads it before then gets the initializer
		/// object, not the fetched sound.
		/// </summary>
		public PhantomSample pSample_BonusTrigger1 = new PhantomSample();
		public PhantomSample pSample_BonusTrigger3 = new PhantomSample();
		public PhantomSample pSample_BonusTrigger5 = new PhantomSample();
		public PhantomSample pSample_en_US_2x_multiplier_awarded = new PhantomSample();
		public PhantomSample pSample_en_US_3x_multiplier_awarded = new PhantomSample();
		public PhantomSample pSample_en_US_a_most_honorable_result = new PhantomSample();
		public PhantomSample pSample_en_US_a_very_satisfying_result = new PhantomSample();
		public PhantomSample pSample_en_US_additional_freespins_awarded = new PhantomSample();
		public PhantomSample pSample_en_US_additional_pick_awarded = new PhantomSample();
		public PhantomSample pSample_en_US_another_wild_symbol_awarded = new PhantomSample();
		public PhantomSample pSample_en_US_choose_a_gong = new PhantomSample();
		public PhantomSample pSample_en_US_choose_another_rocket = new PhantomSample();
		public PhantomSample pSample_en_US_congratulations = new PhantomSample();
		public PhantomSample pSample_en_US_extra_bonus_prize = new PhantomSample();
		public PhantomSample pSample_en_US_freespins_now_await = new PhantomSample();
		public PhantomSample pSample_en_US_good_luck = new PhantomSample();
		public PhantomSample pSample_en_US_good_luck_in_your_freespins = new PhantomSample();
		public PhantomSample pSample_en_US_great_job_4x_multiplier_awarded = new PhantomSample();
		public PhantomSample pSample_en_US_i_hope_you_enjoyed_the_jade_fireworks_bonus = new PhantomSample();
		public PhantomSample pSample_en_US_i_wish_you_good_luck = new PhantomSample();
		public PhantomSample pSample_en_US_i_wish_you_good_luck_my_friend = new PhantomSample();
		public PhantomSample pSample_en_US_my_symbol_is_now_wild = new PhantomSample();
		public PhantomSample pSample_en_US_nice = new PhantomSample();
		public PhantomSample pSample_en_US_nicely_done = new PhantomSample();
		public PhantomSample pSample_en_US_select_a_gong = new PhantomSample();
		public PhantomSample pSample_en_US_select_a_rocket = new PhantomSample();
		public PhantomSample pSample_en_US_select_a_rocket_to_enhance = new PhantomSample();
		public PhantomSample pSample_en_US_select_another_rocket = new PhantomSample();
		public PhantomSample pSample_en_US_select_rockets_for_freespin_awards = new PhantomSample();
		public PhantomSample pSample_en_US_touch_rockets_to_enhance = new PhantomSample();
		public PhantomSample pSample_en_US_touching_a_rocket_will_reveal = new PhantomSample();
		public PhantomSample pSample_en_US_very_well_done_my_friend = new PhantomSample();
		public PhantomSample pSample_en_US_welcome = new PhantomSample();
		public PhantomSample pSample_en_US_well_done = new PhantomSample();
		public PhantomSample pSample_en_US_well_done_4x_multiplier_awarded = new PhantomSample();
		public PhantomSample pSample_en_US_wild_symbol_awarded = new PhantomSample();
		public PhantomSample pSample_en_US_you_are_doing_well = new PhantomSample();
		public PhantomSample pSample_en_US_you_did_quite_well = new PhantomSample();
		public PhantomSample pSample_FIRESWAMP_PICK_MUSIC = new PhantomSample();
		public PhantomSample pSample_FIRESWAMP_PICK_SHIMMER = new PhantomSample();
		public PhantomSample pSample_FIRESWAMP_SELECT_FREESPINS_1 = new PhantomSample();
		public PhantomSample pSample_FIRESWAMP_SELECT_FREESPINS_2 = new PhantomSample();
		public PhantomSample pSample_FIRESWAMP_SELECT_FREESPINS_3 = new PhantomSample();
		public PhantomSample pSample_FIRESWAMP_SELECT_FREESPINS_4 = new PhantomSample();
		public PhantomSample pSample_FIRESWAMP_WILD_REVEAL = new PhantomSample();
		public PhantomSample pSample_FIREWORKS_EXPLODE = new PhantomSample();
		public PhantomSample pSample_FIREWORKS_GONG_REVEAL = new PhantomSample();
		public PhantomSample pSample_FIREWORKS_high_pitch = new PhantomSample();
		public PhantomSample pSample_FIREWORKS_LAUNCH = new PhantomSample();
		public PhantomSample pSample_FIREWORKS_pick = new PhantomSample();
		public PhantomSample pSample_GONG_HIGH = new PhantomSample();
		public PhantomSample pSample_GONG_LOW = new PhantomSample();
		public PhantomSample pSample_REEL1 = new PhantomSample();
		public PhantomSample pSample_REEL2 = new PhantomSample();
		public PhantomSample pSample_REEL3 = new PhantomSample();
		public PhantomSample pSample_REEL4 = new PhantomSample();
		public PhantomSample pSample_REEL5 = new PhantomSample();
		public PhantomSample pSample_REEL6 = new PhantomSample();
		public PhantomSample pSample_REEL7 = new PhantomSample();
		public PhantomSample pSample_REEL8 = new PhantomSample();
		public PhantomSample pSample_Temp_FreeSpinMusic = new PhantomSample();
		public PhantomSample pSample_Temp_FreeSpinTally = new PhantomSample();
		public PhantomSample pSample_woosh = new PhantomSample();
		public PhantomSample pSample_BonusBangupLoop = new PhantomSample();
		public PhantomSample pSample_BonusBangupStinger = new PhantomSample();
		public PhantomSample pSample_PickBangupLoop = new PhantomSample();
		public PhantomSample pSample_PickBangupStinger = new PhantomSample();
		/// <summary>
		/// Created from the "JadePalace_Coords" text asset in InitializeAssets.
		/// </summary>
		public CoordLoader coordLoader_JP;
		/// <summary>
		/// Created from the "JadePalace96MathData" text asset in InitializeAssets.
		/// </summary>
		public MathLoader mathLoader_JP;

		/// <summary>
		/// Passes the atlas to the base class and does no other setup. Fields are filled only by
		/// InitializeAssets.
		/// </summary>
		public JadePalaceAssetMap(Atlas atlas) : base(atlas) {	}

		/// <summary>
		/// Registers one bundle, JadePalace.unity3d, together with every file the game reads from
		/// it. InitializeAssets can find assets only by the keys given here.
		/// </summary>
		protected override void InitAssetConfigs() {
			// Every JSON, audio and text entry goes into this one config, so the whole game
			// depends on a single bundle.
			AssetConfig alphaPack = new AssetConfig ("JadePalace.unity3d");
			// Thirteen JSON files, Alpha1 to Alpha8 and NonAlpha1 to NonAlpha5. Individual
			// textures and tile frames are not registered here; InitializeAssets asks for them by
			// name.
			alphaPack.AddFileToLoad (new JsonAssetData ("Alpha1"));
			alphaPack.AddFileToLoad (new JsonAssetData ("Alpha2"));
			alphaPack.AddFileToLoad (new JsonAssetData ("Alpha3"));
			alphaPack.AddFileToLoad (new JsonAssetData ("Alpha4"));
			alphaPack.AddFileToLoad (new JsonAssetData ("Alpha5"));
			alphaPack.AddFileToLoad (new JsonAssetData ("Alpha6"));
			alphaPack.AddFileToLoad (new JsonAssetData ("Alpha7"));
			alphaPack.AddFileToLoad (new JsonAssetData ("Alpha8"));
			alphaPack.AddFileToLoad (new JsonAssetData ("NonAlpha1"));
			alphaPack.AddFileToLoad (new JsonAssetData ("NonAlpha2"));
			alphaPack.AddFileToLoad (new JsonAssetData ("NonAlpha3"));
			alphaPack.AddFileToLoad (new JsonAssetData ("NonAlpha4"));
			alphaPack.AddFileToLoad (new JsonAssetData ("NonAlpha5"));
			// "Fonts" is the same name passed as the first argument of each GetPhantomFont call.
			alphaPack.AddFileToLoad (new JsonAssetData ("Fonts"));

			// Audio entries pair a key with a second name. Each key starts with SND_ and is the
			// exact string InitializeAssets passes to GetPhantomSample, so the two must be renamed
			// together.
			alphaPack.AddFileToLoad(new AssetData("SND_BonusTrigger1", "BonusTrigger1", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_BonusTrigger3", "BonusTrigger3", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_BonusTrigger5", "BonusTrigger5", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_2x_multiplier_awarded", "en_US_2x_multiplier_awarded", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_3x_multiplier_awarded", "en_US_3x_multiplier_awarded", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_a_most_honorable_result", "en_US_a_most_honorable_result", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_a_very_satisfying_result", "en_US_a_very_satisfying_result", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_additional_freespins_awarded", "en_US_additional_freespins_awarded", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_additional_pick_awarded", "en_US_additional_pick_awarded", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_another_wild_symbol_awarded", "en_US_another_wild_symbol_awarded", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_choose_a_gong", "en_US_choose_a_gong", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_choose_another_rocket", "en_US_choose_another_rocket", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_congratulations", "en_US_congratulations", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_extra_bonus_prize", "en_US_extra_bonus_prize", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_freespins_now_await", "en_US_freespins_now_await", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_good_luck", "en_US_good_luck", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_good_luck_in_your_freespins", "en_US_good_luck_in_your_freespins", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_great_job_4x_multiplier_awarded", "en_US_great_job_4x_multiplier_awarded", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_i_hope_you_enjoyed_the_jade_fireworks_bonus", "en_US_i_hope_you_enjoyed_the_jade_fireworks_bonus", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_i_wish_you_good_luck", "en_US_i_wish_you_good_luck", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_i_wish_you_good_luck_my_friend", "en_US_i_wish_you_good_luck_my_friend", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_my_symbol_is_now_wild", "en_US_my_symbol_is_now_wild", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_nice", "en_US_nice", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_nicely_done", "en_US_nicely_done", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_select_a_gong", "en_US_select_a_gong", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_select_a_rocket", "en_US_select_a_rocket", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_select_a_rocket_to_enhance", "en_US_select_a_rocket_to_enhance", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_select_another_rocket", "en_US_select_another_rocket", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_select_rockets_for_freespin_awards", "en_US_select_rockets_for_freespin_awards", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_touch_rockets_to_enhance", "en_US_touch_rockets_to_enhance", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_touching_a_rocket_will_reveal", "en_US_touching_a_rocket_will_reveal", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_very_well_done_my_friend", "en_US_very_well_done_my_friend", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_welcome", "en_US_welcome", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_well_done", "en_US_well_done", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_well_done_4x_multiplier_awarded", "en_US_well_done_4x_multiplier_awarded", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_wild_symbol_awarded", "en_US_wild_symbol_awarded", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_you_are_doing_well", "en_US_you_are_doing_well", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_en_US_you_did_quite_well", "en_US_you_did_quite_well", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_FIRESWAMP_PICK_MUSIC", "FIRESWAMP_PICK_MUSIC", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_FIRESWAMP_PICK_SHIMMER", "FIRESWAMP_PICK_SHIMMER", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_FIRESWAMP_SELECT_FREESPINS_1", "FIRESWAMP_SELECT_FREESPINS_1", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_FIRESWAMP_SELECT_FREESPINS_2", "FIRESWAMP_SELECT_FREESPINS_2", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_FIRESWAMP_SELECT_FREESPINS_3", "FIRESWAMP_SELECT_FREESPINS_3", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_FIRESWAMP_SELECT_FREESPINS_4", "FIRESWAMP_SELECT_FREESPINS_4", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_FIRESWAMP_WILD_REVEAL", "FIRESWAMP_WILD_REVEAL", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_FIREWORKS_EXPLODE", "FIREWORKS_EXPLODE", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_FIREWORKS_GONG_REVEAL", "FIREWORKS_GONG_REVEAL", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_FIREWORKS_high_pitch", "FIREWORKS_high_pitch", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_FIREWORKS_LAUNCH", "FIREWORKS_LAUNCH", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_FIREWORKS_pick", "FIREWORKS_pick", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_GONG_HIGH", "GONG_HIGH", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_GONG_LOW", "GONG_LOW", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_REEL1", "REEL1", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_REEL2", "REEL2", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_REEL3", "REEL3", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_REEL4", "REEL4", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_REEL5", "REEL5", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_REEL6", "REEL6", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_REEL7", "REEL7", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_REEL8", "REEL8", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_Temp_FreeSpinMusic", "Temp_FreeSpinMusic", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_Temp_FreeSpinTally", "Temp_FreeSpinTally", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_BonusBangupLoop", "BonusBangupLoop", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_BonusBangupStinger", "BonusBangupStinger", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_PickBangupLoop", "PickBangupLoop", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_PickBangupStinger", "PickBangUpStinger", AssetType.Audio));
			alphaPack.AddFileToLoad(new AssetData("SND_woosh", "woosh", AssetType.Audio));

			// Text entries take a single name, the same string later passed to GetCoordLoader or
			// GetMathLoader.
			alphaPack.AddFileToLoad(new AssetData("JadePalace_Coords", AssetType.Text));
			alphaPack.AddFileToLoad(new AssetData("JadePalace96MathData", AssetType.Text));

			// Added once, after every file has been attached, so the config holds the full list
			// when it joins assetConfigs.
			assetConfigs.Add(alphaPack);
		}

		/// <summary>
		/// Turns the registered files into objects in a fixed order: frame-name lists, tile maps,
		/// textures, animated symbol maps, fonts, samples, sample groups, then loaders. Several
		/// steps read fields set earlier: GetNumFrames on the animation maps, the static symbol
		/// sheets, and the REEL and SELECT_FREESPINS samples. Those steps must stay after the lines
		/// that assign them, or they meet null or the initializer object.
		/// </summary>
		protected override void InitializeAssets() {
			// Twelve names in symbol-index order for the base game. The last two names also end
			// the free-spin list, so indices 10 and 11 use the same tiles in both modes.
			string[] baseWildTileNames = { "WildSymbol",  "JadeSymbol", "GemsSymbol",
				"DragonSymbol", "OxSymbol", "TigerSymbol", "FireworkSymbol",
				"CoinSymbol", "BuddhaSymbol","DrumSymbol",
				"BonusSymbol", "JadeWildSymbolFS"} ;

			// FS variants fill indices 0 to 9. Indices 10 and 11 repeat the base list's names.
			string[] FreeSpinWildTileNames = { "WildSymbolFS",  "JadeSymbolFS", "GemsSymbolFS",
				"DragonSymbolFS", "OxSymbolFS", "TigerSymbolFS", "FireworkSymbolFS",
				"CoinSymbolFS", "BuddhaSymbolFS","DrumSymbolFS",
				"BonusSymbol", "JadeWildSymbolFS"} ;

			// Each name appears twice, giving six entries.
			string[] infoTileNames = { "InfoText_01","InfoText_01",
										"InfoText_02","InfoText_02",
										"InfoText_03","InfoText_03"};

			// Each array's size sets how many frame names the loops below generate. For example,
			// 31 gives Wild_01 to Wild_31 and 39 gives Jade_01 to Jade_39.
			string[] wildTiles = new string[31];
			string[] jadeTiles = new string[39];
			string[] gemTiles = new string[31];
			string[] redRocketTiles = new string[24];
			string[] yellowRocketTiles = new string[24];
			string[] greenRocketTiles = new string[24];
			string[] blueRocketTiles = new string[25];
			string[] transitionTiles = new string[3];
			string[] jadeWelcomeTiles = new string[51];
			string[] jadeTallyTiles = new string[44];
			string[] jadeSelectGongTiles = new string[16];
			string[] jade2xMultiTiles = new string[27];
			string[] jade3xMultiTiles = new string[26];
			string[] jade4xWellDoneTiles = new string[42];
			string[] gongTiles = new string[16];
			string[] pickPopTiles = new string[14];
			string[] fireworksOrangeTiles = new string[36];
			string[] fireworksGreenTiles = new string[36];
			string[] fireworksBlueTiles = new string[36];

			// Frame names are 1-based and padded to two digits. With i = 0 the name is
			// "PickPops_01", i = 8 gives "PickPops_09", i = 9 gives "PickPops_10", and the last, i
			// = 13, gives "PickPops_14".
			for(int i = 0; i < pickPopTiles.Length; i++) {
				if (i < 9)
					pickPopTiles [i] = "PickPops_0" + (i + 1).ToString ();
				else
					pickPopTiles [i] = "PickPops_" + (i + 1).ToString ();
			}

			// Same two-digit numbering for the 16 gong frames, FeatureGong_01 to FeatureGong_16.
			for (int i = 0; i < gongTiles.Length; i++) {
				if (i < 9)
					gongTiles [i] = "FeatureGong_0" + (i + 1).ToString ();
				else
					gongTiles [i] = "FeatureGong_" + (i + 1).ToString ();
			}

			// No i < 9 test here, so the "_0" prefix is always written. That yields Transition_01
			// to Transition_03 and only stays two-digit while the array has at most nine entries;
			// a tenth entry would become "Transition_010".
			for (int i = 0; i < transitionTiles.Length; i++) {
				transitionTiles [i] = "Transition_0" + (i + 1).ToString ();
			}


			// Generates Wild_01 to Wild_31.
			for (int i = 0; i < wildTiles.Length; i++) {
				if (i < 9)
					wildTiles [i] = "Wild_0" + (i + 1).ToString ();
				else
					wildTiles [i] = "Wild_" + (i + 1).ToString ();
			}

			// Generates Jade_01 to Jade_39. The count 39 equals the literal 39 passed to the jade
			// AnimatingTileMap entries.
			for (int i = 0; i < jadeTiles.Length; i++) {
				if (i < 9)
					jadeTiles [i] = "Jade_0" + (i + 1).ToString ();
				else
					jadeTiles [i] = "Jade_" + (i + 1).ToString ();
			}

			// Generates Gems_01 to Gems_31.
			for (int i = 0; i < gemTiles.Length; i++) {
				if (i < 9)
					gemTiles [i] = "Gems_0" + (i + 1).ToString ();
				else
					gemTiles [i] = "Gems_" + (i + 1).ToString ();
			}

			// One loop fills red, yellow and green together, bounded by the red array's length
			// (24). The three arrays must stay the same size: a shorter yellow or green array
			// would throw IndexOutOfRangeException, and a longer one would keep null names at its
			// end.
			for (int i = 0; i < redRocketTiles.Length; i++) {
				if (i < 9) {
					redRocketTiles [i] = "RocketRed_0" + (i + 1).ToString ();
					yellowRocketTiles [i] = "RocketYellow_0" + (i + 1).ToString ();
					greenRocketTiles [i] = "RocketGreen_0" + (i + 1).ToString ();
				} else {
					redRocketTiles [i] = "RocketRed_" + (i + 1).ToString ();
					yellowRocketTiles [i] = "RocketYellow_" + (i + 1).ToString ();
					greenRocketTiles [i] = "RocketGreen_" + (i + 1).ToString ();
				}
			}

			// Blue has 25 frames, one more than the other rockets, so it gets its own loop ending
			// at RocketBlue_25.
			for (int i = 0; i < blueRocketTiles.Length; i++) {
				if (i < 9)
					blueRocketTiles [i] = "RocketBlue_0" + (i + 1).ToString ();
				else
					blueRocketTiles [i] = "RocketBlue_" + (i + 1).ToString ();
			}

			// Generates JadeWelcome_01 to JadeWelcome_51.
			for (int i = 0; i < jadeWelcomeTiles.Length; i++) {
				if (i < 9)
					jadeWelcomeTiles [i] = "JadeWelcome_0" + (i + 1).ToString ();
				else
					jadeWelcomeTiles [i] = "JadeWelcome_" + (i + 1).ToString ();
			}

			// Generates JadeTally_01 to JadeTally_44.
			for (int i = 0; i < jadeTallyTiles.Length; i++) {
				if (i < 9)
					jadeTallyTiles [i] = "JadeTally_0" + (i + 1).ToString ();
				else
					jadeTallyTiles [i] = "JadeTally_" + (i + 1).ToString ();
			}

			// Generates JadeSelectAGong_01 to JadeSelectAGong_16.
			for (int i = 0; i < jadeSelectGongTiles.Length; i++) {
				if (i < 9)
					jadeSelectGongTiles [i] = "JadeSelectAGong_0" + (i + 1).ToString ();
				else
					jadeSelectGongTiles [i] = "JadeSelectAGong_" + (i + 1).ToString ();
			}

			// Generates Jade2xMultiplier_01 to Jade2xMultiplier_27.
			for (int i = 0; i < jade2xMultiTiles.Length; i++) {
				if (i < 9)
					jade2xMultiTiles [i] = "Jade2xMultiplier_0" + (i + 1).ToString ();
				else
					jade2xMultiTiles [i] = "Jade2xMultiplier_" + (i + 1).ToString ();
			}

			// Generates Jade3xMultiplier_01 to Jade3xMultiplier_26.
			for (int i = 0; i < jade3xMultiTiles.Length; i++) {
				if (i < 9)
					jade3xMultiTiles [i] = "Jade3xMultiplier_0" + (i + 1).ToString ();
				else
					jade3xMultiTiles [i] = "Jade3xMultiplier_" + (i + 1).ToString ();
			}

			// Generates Jade4xWellDone_01 to Jade4xWellDone_42.
			for (int i = 0; i < jade4xWellDoneTiles.Length; i++) {
				if (i < 9)
					jade4xWellDoneTiles [i] = "Jade4xWellDone_0" + (i + 1).ToString ();
				else
					jade4xWellDoneTiles [i] = "Jade4xWellDone_" + (i + 1).ToString ();
			}



			// As with the rockets, the orange array's length (36) bounds all three colour arrays,
			// so the green and blue arrays must keep exactly the same length.
			for (int i = 0; i < fireworksOrangeTiles.Length; i++) {
				if (i < 9) {
					fireworksOrangeTiles [i] = "ExplosionOrange_0" + (i + 1).ToString ();
					fireworksGreenTiles [i] = "ExplosionGreen_0" + (i + 1).ToString ();
					fireworksBlueTiles [i] = "ExplosionBlue_0" + (i + 1).ToString ();

				} else {
					fireworksOrangeTiles [i] = "ExplosionOrange_" + (i + 1).ToString ();
					fireworksGreenTiles [i] = "ExplosionGreen_" + (i + 1).ToString ();
					fireworksBlueTiles [i] = "ExplosionBlue_" + (i + 1).ToString ();
				}
			}

			// These three must be assigned before the pAnimTilemap_Main entries, which call
			// GetNumFrames on them.
			pTileMap_WildAnim = GetPhantomTileMap (wildTiles);
			pTileMap_JadeAnim = GetPhantomTileMap (jadeTiles);
			pTileMap_GemsAnim = GetPhantomTileMap (gemTiles);
			pTileMap_Transition = GetPhantomTileMap (transitionTiles);
			// Built from the six-entry list with paired names.
			pTileMap_BaseInfoText = GetPhantomTileMap (infoTileNames);


			// Slots 0 and 1 get the same texture name, as do slots 2 and 3.
			pTexture_HelpButtons[0] = GetPhantomTextureFromJSON("MenuButton_01");
			pTexture_HelpButtons[1] = GetPhantomTextureFromJSON("MenuButton_01");
			pTexture_HelpButtons[2] = GetPhantomTextureFromJSON("MenuButton_02");
			pTexture_HelpButtons[3] = GetPhantomTextureFromJSON("MenuButton_02");
			pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON ("Reelplate");
			pTexture_ReelPlateFSDrawable = GetPhantomTextureFromJSON ("FreeSpinsBG");
			pTexture_ReelPlatePickem = GetPhantomTextureFromJSON ("PickBG");
			pTexture_Logo = GetPhantomTextureFromJSON ("Logo");
			pTexture_HelpScreen_01 = GetPhantomTextureFromJSON ("HelpScreen_01");
			pTexture_HelpScreen_02 = GetPhantomTextureFromJSON ("HelpScreen_02");
			pTexture_HelpScreen_03 = GetPhantomTextureFromJSON ("HelpScreen_03");

			pTexture_BaseDash = GetPhantomTextureFromJSON ("BaseDash");
			pTexture_FSDash = GetPhantomTextureFromJSON ("FreeSpinsDash");


			pTexture_PickUI = GetPhantomTextureFromJSON ("PickUI");
			pTexture_TallyUI = GetPhantomTextureFromJSON ("TallyUI");
			pTexture_PickDash = GetPhantomTextureFromJSON ("PickDash");
			pTexture_PickBox = GetPhantomTextureFromJSON ("PickBox");
			pTexture_SelectARocket = GetPhantomTextureFromJSON ("SelectARocket");

			// Prize slots are filled out of index order. The final mapping is 0 JadeWildSymbolFS,
			// 1 PickGong, 2 WildSymbolFS, 3 PickTag_01, 4 PickTag_02, and 5 and 6 both PickTag_03.
			// All seven slots are set.
			pTextures_PickemPrizes [4] = GetPhantomTextureFromJSON ("PickTag_02");
			pTextures_PickemPrizes [5] = GetPhantomTextureFromJSON ("PickTag_03");
			pTextures_PickemPrizes [6] = GetPhantomTextureFromJSON ("PickTag_03");
			pTextures_PickemPrizes [3] = GetPhantomTextureFromJSON ("PickTag_01");
			pTextures_PickemPrizes[1] = GetPhantomTextureFromJSON ("PickGong");//pick gong
			pTextures_PickemPrizes [0] = GetPhantomTextureFromJSON ("JadeWildSymbolFS");
			pTextures_PickemPrizes [2] = GetPhantomTextureFromJSON ("WildSymbolFS");

			// Grey forms for the same slots: 0 PickWildGrey, 1 PickGongGrey, 2 PickLogoGrey, 3
			// PickTag_05, 4 PickTag_06, and 5 and 6 both PickTag_07.
			pTextures_PickemPrizesGrey [4] = GetPhantomTextureFromJSON ("PickTag_06");
			pTextures_PickemPrizesGrey [5] = GetPhantomTextureFromJSON ("PickTag_07");
			pTextures_PickemPrizesGrey [6] = GetPhantomTextureFromJSON ("PickTag_07");
			pTextures_PickemPrizesGrey [3] = GetPhantomTextureFromJSON ("PickTag_05");
			pTextures_PickemPrizesGrey[1] = GetPhantomTextureFromJSON ("PickGongGrey");
			pTextures_PickemPrizesGrey [0] = GetPhantomTextureFromJSON ("PickWildGrey");//jade symbol
			pTextures_PickemPrizesGrey [2] = GetPhantomTextureFromJSON ("PickLogoGrey");
			// PickTag_04 sits between the coloured tags (01 to 03) and the grey tags (05 to 07)
			// but is kept outside both arrays.
			pTexture_FreePick = GetPhantomTextureFromJSON ("PickTag_04");




			// Fetched from the "RedOval" texture name.
			pTexture_JadeBackground = GetPhantomTextureFromJSON ("RedOval");
			// Uses the same name as prize slot 0; pTexture_WildSymbol below likewise repeats prize
			// slot 2's name.
			pTexture_WildJadeSymbol = GetPhantomTextureFromJSON ("JadeWildSymbolFS");
			pTexture_DragonRight = GetPhantomTextureFromJSON ("DragonRight");
			pTexture_DragonLeft = GetPhantomTextureFromJSON ("DragonLeft");
			// pTexture_MultiplierBar and pTexture_FSTopUI both fetch "FreeSpinsUITop".
			pTexture_MultiplierBar = GetPhantomTextureFromJSON ("FreeSpinsUITop");
			pTexture_WildSymbol = GetPhantomTextureFromJSON ("WildSymbolFS");
			// Same "PickGong" name as prize slot 1.
			pTexture_GongTop = GetPhantomTextureFromJSON ("PickGong");
			pTexture_GongUI = GetPhantomTextureFromJSON ("GongUI");
			pTexture_PickAGong = GetPhantomTextureFromJSON ("PickAGong");
			pTexture_FSTopUI = GetPhantomTextureFromJSON ("FreeSpinsUITop");
			// Both static sheets must exist before the AnimatingTileMap arrays below, which take
			// them as their first argument.
			pTileMap_MainStaticSymbols = GetPhantomTileMap(baseWildTileNames);
			pTileMap_FreeStaticSymbols = GetPhantomTileMap(FreeSpinWildTileNames);

			// Index order red, yellow, green, blue, matching the name arrays built above.
			pTilemap_Rockets [0] = GetPhantomTileMap (redRocketTiles);
			pTilemap_Rockets [1] = GetPhantomTileMap (yellowRocketTiles);
			pTilemap_Rockets [2] = GetPhantomTileMap (greenRocketTiles);
			pTilemap_Rockets [3] = GetPhantomTileMap (blueRocketTiles);
			// Each pop-up map wraps one of the numbered name lists built by the loops above.
			pTileMap_JadeWelcome = GetPhantomTileMap (jadeWelcomeTiles);
			pTileMap_JadeTally = GetPhantomTileMap (jadeTallyTiles);
			pTileMap_JadeSelectAGong = GetPhantomTileMap (jadeSelectGongTiles);
			pTileMap_Jade2xMultiplier = GetPhantomTileMap (jade2xMultiTiles);
			pTileMap_Jade3xMultiplier = GetPhantomTileMap (jade3xMultiTiles);
			pTileMap_Jade4xWellDone = GetPhantomTileMap (jade4xWellDoneTiles);
			pTileMap_PickPops = GetPhantomTileMap (pickPopTiles);
			// Index order orange, green, blue.
			pTilemap_Fireworks [0] = GetPhantomTileMap (fireworksOrangeTiles);
			pTilemap_Fireworks [1] = GetPhantomTileMap (fireworksGreenTiles);
			pTilemap_Fireworks [2] = GetPhantomTileMap (fireworksBlueTiles);

			pTileMap_Gong = GetPhantomTileMap (gongTiles);

			// Entries 0 to 2 each pair the static sheet with an animation map (wild, jade, gems),
			// and their end frame is GetNumFrames() - 1 of that map. The literals 31 and 39 equal
			// the lengths of the wild/gems and jade name arrays but are written out, so resizing
			// those arrays leaves them unchanged.
			pAnimTilemap_Main = new AnimatingTileMap[12];
			pAnimTilemap_Main [0] = new AnimatingTileMap (pTileMap_MainStaticSymbols, pTileMap_WildAnim, 0, 0, pTileMap_WildAnim.GetNumFrames () - 1, 16f, false, 0, 31, 0);
			pAnimTilemap_Main [1] = new AnimatingTileMap (pTileMap_MainStaticSymbols, pTileMap_JadeAnim, 1, 0, pTileMap_JadeAnim.GetNumFrames () - 1, 16f, false, 0, 39, 0);
			pAnimTilemap_Main [2] = new AnimatingTileMap (pTileMap_MainStaticSymbols, pTileMap_GemsAnim, 2, 0, pTileMap_GemsAnim.GetNumFrames () - 1, 16f, false, 0, 31, 0);
			// Entries 3 to 11 pass null as the animation map and 0 for both frame arguments, using
			// the six-argument overload.
			pAnimTilemap_Main [3] = new AnimatingTileMap (pTileMap_MainStaticSymbols, null, 3, 0, 0, 16f);
			pAnimTilemap_Main [4] = new AnimatingTileMap (pTileMap_MainStaticSymbols, null, 4, 0, 0, 16f);
			pAnimTilemap_Main [5] = new AnimatingTileMap (pTileMap_MainStaticSymbols, null, 5, 0, 0, 16f);
			pAnimTilemap_Main [6] = new AnimatingTileMap (pTileMap_MainStaticSymbols, null, 6, 0, 0, 16f);
			pAnimTilemap_Main [7] = new AnimatingTileMap (pTileMap_MainStaticSymbols, null, 7, 0, 0, 16f);
			pAnimTilemap_Main [8] = new AnimatingTileMap (pTileMap_MainStaticSymbols, null, 8, 0, 0, 16f);
			pAnimTilemap_Main [9] = new AnimatingTileMap (pTileMap_MainStaticSymbols, null, 9, 0, 0, 16f);
			pAnimTilemap_Main [10] = new AnimatingTileMap (pTileMap_MainStaticSymbols, null, 10, 0, 0, 16f);
			pAnimTilemap_Main [11] = new AnimatingTileMap (pTileMap_MainStaticSymbols, null, 11, 0, 0, 16f);

			// Built on the free-spin static sheet, in the same index order as the base array.
			pAnimTileMap_Free = new AnimatingTileMap[12];
			// Entries 0 and 2 pass no animation map but keep the end frame 31 and the same
			// trailing literals as the base wild and gems entries.
			pAnimTileMap_Free[0] = new AnimatingTileMap (pTileMap_FreeStaticSymbols, null, 0, 0, 31, 16f, false, 0, 31, 0 );
			// Reuses the base game's pTileMap_JadeAnim object, so both arrays share one jade
			// animation map.
			pAnimTileMap_Free[1] = new AnimatingTileMap (pTileMap_FreeStaticSymbols, pTileMap_JadeAnim,1, 0, pTileMap_JadeAnim.GetNumFrames () - 1, 16f, false, 0, 39, 0 );
			pAnimTileMap_Free[2] = new AnimatingTileMap (pTileMap_FreeStaticSymbols, null, 2, 0, 31, 16f, false, 0, 31, 0 );
			// Entries 3 to 11 follow the same static-only pattern as the base array.
			pAnimTileMap_Free[3] = new AnimatingTileMap (pTileMap_FreeStaticSymbols, null, 3, 0, 0, 16f);
			pAnimTileMap_Free[4] = new AnimatingTileMap (pTileMap_FreeStaticSymbols, null, 4, 0, 0, 16f);
			pAnimTileMap_Free[5] = new AnimatingTileMap (pTileMap_FreeStaticSymbols, null, 5, 0, 0, 16f);
			pAnimTileMap_Free[6] = new AnimatingTileMap (pTileMap_FreeStaticSymbols, null, 6, 0, 0, 16f);
			pAnimTileMap_Free[7] = new AnimatingTileMap (pTileMap_FreeStaticSymbols, null, 7, 0, 0, 16f);
			pAnimTileMap_Free[8] = new AnimatingTileMap (pTileMap_FreeStaticSymbols, null, 8, 0, 0, 16f);
			pAnimTileMap_Free[9] = new AnimatingTileMap (pTileMap_FreeStaticSymbols, null, 9, 0, 0, 16f);
			pAnimTileMap_Free[10] = new AnimatingTileMap (pTileMap_FreeStaticSymbols, null, 10, 0, 0, 16f);
			pAnimTileMap_Free[11] = new AnimatingTileMap (pTileMap_FreeStaticSymbols, null, 11, 0, 0, 16f);



			// Each font reads the "Fonts" JSON registered in InitAssetConfigs, with a different
			// name prefix per font.
			pFont_PickFont = GetPhantomFont ("Fonts", "PickFont_");
			pFont_PickGreyFont = GetPhantomFont("Fonts","PickFontGrey_");
			pFont_TallyFont = GetPhantomFont("Fonts","TallyFont_");
			pFont_BonusMeterFont = GetPhantomFont("Fonts","BonusMeterFont_");


			// Every key here must match the first argument of an audio entry in InitAssetConfigs.
			// Each call overwrites the object the field initializer created.
			pSample_BonusTrigger1 = GetPhantomSample("SND_BonusTrigger1");
			pSample_BonusTrigger3 = GetPhantomSample("SND_BonusTrigger3");
			pSample_BonusTrigger5 = GetPhantomSample("SND_BonusTrigger5");
			pSample_en_US_2x_multiplier_awarded = GetPhantomSample("SND_en_US_2x_multiplier_awarded");
			pSample_en_US_3x_multiplier_awarded = GetPhantomSample("SND_en_US_3x_multiplier_awarded");
			pSample_en_US_a_most_honorable_result = GetPhantomSample("SND_en_US_a_most_honorable_result");
			pSample_en_US_a_very_satisfying_result = GetPhantomSample("SND_en_US_a_very_satisfying_result");
			pSample_en_US_additional_freespins_awarded = GetPhantomSample("SND_en_US_additional_freespins_awarded");
			pSample_en_US_additional_pick_awarded = GetPhantomSample("SND_en_US_additional_pick_awarded");
			pSample_en_US_another_wild_symbol_awarded = GetPhantomSample("SND_en_US_another_wild_symbol_awarded");
			pSample_en_US_choose_a_gong = GetPhantomSample("SND_en_US_choose_a_gong");
			pSample_en_US_choose_another_rocket = GetPhantomSample("SND_en_US_choose_another_rocket");
			pSample_en_US_congratulations = GetPhantomSample("SND_en_US_congratulations");
			pSample_en_US_extra_bonus_prize = GetPhantomSample("SND_en_US_extra_bonus_prize");
			pSample_en_US_freespins_now_await = GetPhantomSample("SND_en_US_freespins_now_await");
			pSample_en_US_good_luck = GetPhantomSample("SND_en_US_good_luck");
			pSample_en_US_good_luck_in_your_freespins = GetPhantomSample("SND_en_US_good_luck_in_your_freespins");
			pSample_en_US_great_job_4x_multiplier_awarded = GetPhantomSample("SND_en_US_great_job_4x_multiplier_awarded");
			pSample_en_US_i_hope_you_enjoyed_the_jade_fireworks_bonus = GetPhantomSample("SND_en_US_i_hope_you_enjoyed_the_jade_fireworks_bonus");
			pSample_en_US_i_wish_you_good_luck = GetPhantomSample("SND_en_US_i_wish_you_good_luck");
			pSample_en_US_i_wish_you_good_luck_my_friend = GetPhantomSample("SND_en_US_i_wish_you_good_luck_my_friend");
			pSample_en_US_my_symbol_is_now_wild = GetPhantomSample("SND_en_US_my_symbol_is_now_wild");
			pSample_en_US_nice = GetPhantomSample("SND_en_US_nice");
			pSample_en_US_nicely_done = GetPhantomSample("SND_en_US_nicely_done");
			pSample_en_US_select_a_gong = GetPhantomSample("SND_en_US_select_a_gong");
			pSample_en_US_select_a_rocket = GetPhantomSample("SND_en_US_select_a_rocket");
			pSample_en_US_select_a_rocket_to_enhance = GetPhantomSample("SND_en_US_select_a_rocket_to_enhance");
			pSample_en_US_select_another_rocket = GetPhantomSample("SND_en_US_select_another_rocket");
			pSample_en_US_select_rockets_for_freespin_awards = GetPhantomSample("SND_en_US_select_rockets_for_freespin_awards");
			pSample_en_US_touch_rockets_to_enhance = GetPhantomSample("SND_en_US_touch_rockets_to_enhance");
			pSample_en_US_touching_a_rocket_will_reveal = GetPhantomSample("SND_en_US_touching_a_rocket_will_reveal");
			pSample_en_US_very_well_done_my_friend = GetPhantomSample("SND_en_US_very_well_done_my_friend");
			pSample_en_US_welcome = GetPhantomSample("SND_en_US_welcome");
			pSample_en_US_well_done = GetPhantomSample("SND_en_US_well_done");
			pSample_en_US_well_done_4x_multiplier_awarded = GetPhantomSample("SND_en_US_well_done_4x_multiplier_awarded");
			pSample_en_US_wild_symbol_awarded = GetPhantomSample("SND_en_US_wild_symbol_awarded");
			pSample_en_US_you_are_doing_well = GetPhantomSample("SND_en_US_you_are_doing_well");
			pSample_en_US_you_did_quite_well = GetPhantomSample("SND_en_US_you_did_quite_well");
			pSample_FIRESWAMP_PICK_MUSIC = GetPhantomSample("SND_FIRESWAMP_PICK_MUSIC");
			pSample_FIRESWAMP_PICK_SHIMMER = GetPhantomSample("SND_FIRESWAMP_PICK_SHIMMER");
			pSample_FIRESWAMP_SELECT_FREESPINS_1 = GetPhantomSample("SND_FIRESWAMP_SELECT_FREESPINS_1");
			pSample_FIRESWAMP_SELECT_FREESPINS_2 = GetPhantomSample("SND_FIRESWAMP_SELECT_FREESPINS_2");
			pSample_FIRESWAMP_SELECT_FREESPINS_3 = GetPhantomSample("SND_FIRESWAMP_SELECT_FREESPINS_3");
			pSample_FIRESWAMP_SELECT_FREESPINS_4 = GetPhantomSample("SND_FIRESWAMP_SELECT_FREESPINS_4");
			pSample_FIRESWAMP_WILD_REVEAL = GetPhantomSample("SND_FIRESWAMP_WILD_REVEAL");
			pSample_FIREWORKS_EXPLODE = GetPhantomSample("SND_FIREWORKS_EXPLODE");
			pSample_FIREWORKS_GONG_REVEAL = GetPhantomSample("SND_FIREWORKS_GONG_REVEAL");
			pSample_FIREWORKS_high_pitch = GetPhantomSample("SND_FIREWORKS_high_pitch");
			pSample_FIREWORKS_LAUNCH = GetPhantomSample("SND_FIREWORKS_LAUNCH");
			pSample_FIREWORKS_pick = GetPhantomSample("SND_FIREWORKS_pick");
			pSample_GONG_HIGH = GetPhantomSample("SND_GONG_HIGH");
			pSample_GONG_LOW = GetPhantomSample("SND_GONG_LOW");
			// REEL1 to REEL8 must be fetched before the storyboard list below copies them.
			pSample_REEL1 = GetPhantomSample("SND_REEL1");
			pSample_REEL2 = GetPhantomSample("SND_REEL2");
			pSample_REEL3 = GetPhantomSample("SND_REEL3");
			pSample_REEL4 = GetPhantomSample("SND_REEL4");
			pSample_REEL5 = GetPhantomSample("SND_REEL5");
			pSample_REEL6 = GetPhantomSample("SND_REEL6");
			pSample_REEL7 = GetPhantomSample("SND_REEL7");
			pSample_REEL8 = GetPhantomSample("SND_REEL8");
			pSample_Temp_FreeSpinMusic = GetPhantomSample("SND_Temp_FreeSpinMusic");
			pSample_Temp_FreeSpinTally = GetPhantomSample("SND_Temp_FreeSpinTally");
			pSample_BonusBangupLoop = GetPhantomSample("SND_BonusBangupLoop");
			pSample_BonusBangupStinger = GetPhantomSample("SND_BonusBangupStinger");
			pSample_PickBangupLoop = GetPhantomSample("SND_PickBangupLoop");
			pSample_PickBangupStinger = GetPhantomSample("SND_PickBangupStinger");
			pSample_woosh = GetPhantomSample("SND_woosh");

			// Copies references to the fetched samples. This must follow the GetPhantomSample
			// calls, or the array would hold the initializer objects instead.
			pSamples_StoryboardMusic [0] = pSample_REEL1;
			pSamples_StoryboardMusic [1] = pSample_REEL2;
			pSamples_StoryboardMusic [2] = pSample_REEL3;
			pSamples_StoryboardMusic [3] = pSample_REEL4;
			pSamples_StoryboardMusic [4] = pSample_REEL5;
			pSamples_StoryboardMusic [5] = pSample_REEL6;
			pSamples_StoryboardMusic [6] = pSample_REEL7;
			pSamples_StoryboardMusic [7] = pSample_REEL8;

			// The same ordering rule applies here: indices 0 to 3 map to SELECT_FREESPINS_1 to
			// SELECT_FREESPINS_4.
			pSamples_SelectFreeSpins [0] = pSample_FIRESWAMP_SELECT_FREESPINS_1;
			pSamples_SelectFreeSpins [1] = pSample_FIRESWAMP_SELECT_FREESPINS_2;
			pSamples_SelectFreeSpins [2] = pSample_FIRESWAMP_SELECT_FREESPINS_3;
			pSamples_SelectFreeSpins [3] = pSample_FIRESWAMP_SELECT_FREESPINS_4;

			// Both keys match the Text entries registered in InitAssetConfigs.
			coordLoader_JP = GetCoordLoader ("JadePalace_Coords");
			mathLoader_JP = GetMathLoader ("JadePalace96MathData");

		}
	}
}
