/*
 * Loads the CrystalForest game's art and sound from an asset bundle and turns them into the
 * drawables and samples the game uses. The coroutine InitAssetBundles waits for the bundle. It
 * then loads eight atlas textures, one per frame, and hands them to a PhantomJSONData, and loads
 * the other Texture2D and PhantomSample fields. It builds the reel-stop sample list, unloads the
 * bundle and reports the end of the step to InitCoroutineQueue. InitPhantomTextures,
 * InitPhantomTileMaps and InitAnimatingTileMaps each run the base version first, then wrap
 * jsonData and those fields in textures, sprites, tile maps and animating symbol maps. The
 * coroutine must finish before the texture and tile-map builders run, and InitAnimatingTileMaps
 * reads the tile maps that InitPhantomTileMaps creates, so it must run after it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

using SpinResultParser;

namespace RENNOTIA.Foundation.Slot.CrystalForest
{
	public partial class CrystalForestSlotGame : OBDERELFiveReelSlotGame
	{
		#region New AssetBundle

		/// <summary>
		/// Coroutine that fills the bundle-backed fields of this class, yielding null in places so
		/// the work is spread over several frames; it finishes by calling
		/// InitCoroutineQueue.EndInitCoroutine, so code waiting on that queue resumes only after
		/// every load below has run.
		/// </summary>
		IEnumerator  InitAssetBundles()
		{
			// A new bundle is made on each run, so a second run replaces the bundle reference
			// rather than reusing an earlier one.
			bundle = new PhantomAssetBundle();
			bundle.Init( "CrystalForest.unity3d" , CrystalForestBundleVersion );

			// Polls once per frame until ReadyForLoad returns true; nothing below touches the
			// bundle before then, and if it never becomes ready the coroutine never ends and
			// EndInitCoroutine is never reached.
			while( !bundle.ReadyForLoad() )
				yield return null;

			// These eight names serve twice: as the asset names of the atlas textures loaded below
			// and as the name list given to jsonData.Load, which also receives textureArray. The
			// two arrays line up by index, so entry i of textureArray is the texture loaded under
			// name i; adding an atlas means adding its name here, and the array length follows.
			string[] jsonFilenameArray  = { "CrystalForest0" , "CrystalForest1" , "CrystalForest2" , "CrystalForest3" , "CrystalForest4" , "CrystalForest5" , "CrystalForest6" , "CrystalForest7" };
			Texture2D[]	textureArray	= new Texture2D[jsonFilenameArray.Length];

			int looper = 0;
			// Loads one atlas per pass and yields after each, so the eight loads take eight frames
			// instead of one long frame.
			while( looper < jsonFilenameArray.Length )
			{
				// The explicit cast throws InvalidCastException if the loaded object is not a
				// Texture2D; a null result casts to null and is stored as is.
				textureArray[looper] = (Texture2D)bundle.Load( jsonFilenameArray[ looper ] , typeof(Texture2D) );
				yield return null;
				looper ++;
			}

			jsonData = new PhantomJSONData();
			// jsonData is created only after every atlas texture is loaded, because the texture
			// array is passed in together with the bundle and the name list.
			jsonData.Load( bundle , jsonFilenameArray , string.Empty , textureArray );
			yield return null;

			// These loads use the untyped Load overload and cast the result, unlike the atlas
			// loop, which passes typeof(Texture2D); each field keeps the asset named after it and
			// is read later by InitPhantomTextures.
			BaseGame_BG    						= (Texture2D)bundle.Load( "BaseGame_BG" );
			CF_BigWinFont    					= (Texture2D)bundle.Load( "CF_BigWinFont" );
			CF_CN_meter_font    				= (Texture2D)bundle.Load( "CF_CN_meter_font" );
			CF_CN_meter_font_scaled    			= (Texture2D)bundle.Load( "CF_CN_meter_font_scaled" );
			CF_MessageFont_17    				= (Texture2D)bundle.Load( "CF_MessageFont_17" );
			CF_MessageFont_23    				= (Texture2D)bundle.Load( "CF_MessageFont_23" );
			CF_MeterFont_MonoSpace    			= (Texture2D)bundle.Load( "CF_MeterFont_MonoSpace" );
			CF_MeterFont_MonoSpace_Paid    		= (Texture2D)bundle.Load( "CF_MeterFont_MonoSpace_Paid" );
			CF_MeterFont_NoSpace    			= (Texture2D)bundle.Load( "CF_MeterFont_NoSpace" );
			CF_MeterFont_NoSpace_Paid    		= (Texture2D)bundle.Load( "CF_MeterFont_NoSpace_Paid" );
			CF_PLAYS_LEFT_NUM_SCALED    		= (Texture2D)bundle.Load( "CF_PLAYS_LEFT_NUM_SCALED" );
			CF_PLAYS_LEFT_NUMBS    				= (Texture2D)bundle.Load( "CF_PLAYS_LEFT_NUMBS" );
			CF_SysFont    						= (Texture2D)bundle.Load( "CF_SysFont" );
			CF_TEXT_TALLY_NUMBS    				= (Texture2D)bundle.Load( "CF_TEXT_TALLY_NUMBS" );
			CF_TEXT_TRANS_NUMBERS    			= (Texture2D)bundle.Load( "CF_TEXT_TRANS_NUMBERS" );
			CF_Bonus_BG    			    		= (Texture2D)bundle.Load( "CF_Bonus_BG" );
			Help1    			    			= (Texture2D)bundle.Load( "Help1" );
			Help2    			    			= (Texture2D)bundle.Load( "Help2" );
			Help3    			    			= (Texture2D)bundle.Load( "Help3" );
			Help4    			    			= (Texture2D)bundle.Load( "Help4" );
			CreditsWon800x600    			    = (Texture2D)bundle.Load( "CreditsWon800x600" );
			MoreFreePlays800x600    			= (Texture2D)bundle.Load( "MoreFreePlays800x600" );

			// Sets the denomination slots below index CRYSTAL_FOREST_SYMBOL_FS_GOATBOY to null;
			// InitPhantomTextures later fills only slots 0, 1, 3, 4 and 6, so any other slot in
			// this range stays null.
			for( int Loop = 0 ; Loop < CRYSTAL_FOREST_SYMBOL_FS_GOATBOY ; Loop ++ )
				pTextureDenoms[ Loop ] 			= null;
			
			// These typed loads fill the textures that InitPhantomTextures wraps without an atlas
			// lookup, for example t2d_WhiteBox into pTexture_WhiteBox and t2d_skittles into the
			// two skittle halves.
			t2d_CF_MeterFontNew  			=  (Texture2D) bundle.Load( "NewCFMeterFont14x28" , typeof( Texture2D ) ); 
			t2d_WhiteBox					=  (Texture2D) bundle.Load( "whitebox" , typeof( Texture2D ) ); //New 800 by 600;
			t2d_skittles					=  (Texture2D) bundle.Load( "CrystalForestSkittles" , typeof( Texture2D ) );
			t2d_SkittleNums					=  (Texture2D) bundle.Load( "Skittles_NumsOnlyCF" , typeof( Texture2D ) );
			t2d_alphaOrb					=  (Texture2D) bundle.Load( "alphaOrb" , typeof( Texture2D ) );
			t2d_LinesPlayedNoArrows			=  (Texture2D) bundle.Load( "LinesPlayedNoArrows" , typeof( Texture2D ) );


			// Each sample field follows the same two steps: construct a PhantomSample, then load
			// the bundle sound of the given name into it. Both steps must happen before
			// bundle.Unload below.
			cf_end_tallyPhantomSample = new PhantomSample();
			cf_end_tallyPhantomSample.LoadSound( bundle , "CF_END_TALLY" );

			crystal_introPhantomSample = new PhantomSample();
			crystal_introPhantomSample.LoadSound( bundle , "CRYSTAL_INTRO" );

			cf_antspinPhantomSample = new PhantomSample();
			cf_antspinPhantomSample.LoadSound( bundle , "CF_ANTSPIN" );

			cf_4th_symbol_hitPhantomSample = new PhantomSample();
			cf_4th_symbol_hitPhantomSample.LoadSound( bundle , "CF_4TH_SYMBOL_HIT" );

			cf_4th_trigger_siren4PhantomSample = new PhantomSample();
			cf_4th_trigger_siren4PhantomSample.LoadSound( bundle , "CF_4TH_TRIGGER_SIREN4" );

			cf_3rd_symbol_hitPhantomSample = new PhantomSample();
			cf_3rd_symbol_hitPhantomSample.LoadSound( bundle , "CF_3RD_SYMBOL_HIT" );

			cf_3rd_trigger_hitPhantomSample = new PhantomSample();
			cf_3rd_trigger_hitPhantomSample.LoadSound( bundle , "CF_3RD_TRIGGER_HIT" );

			cf_3rd_trigger_bellPhantomSample = new PhantomSample();
			cf_3rd_trigger_bellPhantomSample.LoadSound( bundle , "CF_3RD_TRIGGER_BELL" );

			crystal_poof4PhantomSample = new PhantomSample();
			crystal_poof4PhantomSample.LoadSound( bundle , "CRYSTAL_POOF4" );

			crystal_poof5PhantomSample = new PhantomSample();
			crystal_poof5PhantomSample.LoadSound( bundle , "CRYSTAL_POOF5" );

			crystal_poof1PhantomSample = new PhantomSample();
			crystal_poof1PhantomSample.LoadSound( bundle , "CRYSTAL_POOF1" );

			crystal_poof3PhantomSample = new PhantomSample();
			crystal_poof3PhantomSample.LoadSound( bundle , "CRYSTAL_POOF3" );

			banguploopPhantomSample = new PhantomSample();
			banguploopPhantomSample.LoadSound( bundle , "bangupLOOP" );

			bangupendPhantomSample = new PhantomSample();
			bangupendPhantomSample.LoadSound( bundle , "bangupEND" );

			crystal_bonus_bangup_loopPhantomSample = new PhantomSample();
			crystal_bonus_bangup_loopPhantomSample.LoadSound( bundle , "CRYSTAL_BONUS_BANGUP_LOOP" );

			crystal_bonus_bangup_endPhantomSample = new PhantomSample();
			crystal_bonus_bangup_endPhantomSample.LoadSound( bundle , "CRYSTAL_BONUS_BANGUP_END" );

			reeldrop1PhantomSample = new PhantomSample();
			reeldrop1PhantomSample.LoadSound( bundle , "reeldrop1" );

			reeldrop2PhantomSample = new PhantomSample();
			reeldrop2PhantomSample.LoadSound( bundle , "reeldrop2" );

			reeldrop3PhantomSample = new PhantomSample();
			reeldrop3PhantomSample.LoadSound( bundle , "reeldrop3" );

			reeldrop4PhantomSample = new PhantomSample();
			reeldrop4PhantomSample.LoadSound( bundle , "reeldrop4" );

			reeldrop5PhantomSample = new PhantomSample();
			reeldrop5PhantomSample.LoadSound( bundle , "reeldrop5" );

			reeldrop6PhantomSample = new PhantomSample();
			reeldrop6PhantomSample.LoadSound( bundle , "reeldrop6" );

			reeldrop7PhantomSample = new PhantomSample();
			reeldrop7PhantomSample.LoadSound( bundle , "reeldrop7" );

			reeldrop8PhantomSample = new PhantomSample();
			reeldrop8PhantomSample.LoadSound( bundle , "reeldrop8" );

			reeldrop9PhantomSample = new PhantomSample();
			reeldrop9PhantomSample.LoadSound( bundle , "reeldrop9" );

			reeldrop10PhantomSample = new PhantomSample();
			reeldrop10PhantomSample.LoadSound( bundle , "reeldrop10" );

			reelstopPhantomSample = new PhantomSample();
			reelstopPhantomSample.LoadSound( bundle , "ReelStop" );

			// The free-spin music field is filled from the main-theme sound, so the bundle has no
			// separate free-spin track.
			m_pSampleFreeSpinMusic = new PhantomSample();
			m_pSampleFreeSpinMusic.LoadSound( bundle , "CRYSTAL_FOREST_MAINTHEME" );

			reelspin1PhantomSample = new PhantomSample();
			reelspin1PhantomSample.LoadSound( bundle , "reelspin1" );

			reelspin3PhantomSample = new PhantomSample();
			reelspin3PhantomSample.LoadSound( bundle , "reelspin3" );

			reelspin4PhantomSample = new PhantomSample();
			reelspin4PhantomSample.LoadSound( bundle , "reelspin4" );

			reelspin6PhantomSample = new PhantomSample();
			reelspin6PhantomSample.LoadSound( bundle , "reelspin6" );

			reelspin8PhantomSample = new PhantomSample();
			reelspin8PhantomSample.LoadSound( bundle , "reelspin8" );

			reelspin9PhantomSample = new PhantomSample();
			reelspin9PhantomSample.LoadSound( bundle , "reelspin9" );

			reelspin10PhantomSample = new PhantomSample();
			reelspin10PhantomSample.LoadSound( bundle , "reelspin10" );

			crystal_wild_treeblowPhantomSample = new PhantomSample();
			crystal_wild_treeblowPhantomSample.LoadSound( bundle , "CRYSTAL_WILD_TREEBLOW" );

			line10PhantomSample = new PhantomSample();
			line10PhantomSample.LoadSound( bundle , "line10" );

			// spinMusic is constructed but no sound is loaded into it here.
			spinMusic = new PhantomSample();

			pSample_ZbellCF = new PhantomSample();
			pSample_ZbellCF.LoadSound( bundle , "ZBELL_03a2" );


			// Clearing first keeps the list at exactly the ten reel-drop samples if this coroutine
			// runs again, instead of adding a second set.
			pArray_ReelStopSampleList.Clear();
			pArray_ReelStopSampleList.Add( reeldrop1PhantomSample );
			pArray_ReelStopSampleList.Add( reeldrop2PhantomSample );
			pArray_ReelStopSampleList.Add( reeldrop3PhantomSample );
			pArray_ReelStopSampleList.Add( reeldrop4PhantomSample );
			pArray_ReelStopSampleList.Add( reeldrop5PhantomSample );
			pArray_ReelStopSampleList.Add( reeldrop6PhantomSample );
			pArray_ReelStopSampleList.Add( reeldrop7PhantomSample );
			pArray_ReelStopSampleList.Add( reeldrop8PhantomSample );
			pArray_ReelStopSampleList.Add( reeldrop9PhantomSample );
			pArray_ReelStopSampleList.Add( reeldrop10PhantomSample );
			// The list is shuffled once, after all ten are added, so code reading
			// pArray_ReelStopSampleList should not assume reeldrop1 is at index 0.
			pArray_ReelStopSampleList.Shuffle();
			// Every load from the bundle happens above this line; any new asset load has to go
			// before the Unload call.
			bundle.Unload();
			
			
			// Must remain the last statement so the queue is told the step is done only after
			// every field above is set.
			InitCoroutineQueue.EndInitCoroutine();
		}
#endregion

        /// <summary>
        /// Builds the fixed textures and sprites. It reads jsonData and the Texture2D fields that
        /// InitAssetBundles assigns, so it expects that coroutine to have completed. Every
        /// atlas-backed PhantomTexture here is looked up by name in jsonData with 1280 by 720 as
        /// its last two arguments.
        /// </summary>
        public override void InitPhantomTextures()
		{
			base.InitPhantomTextures();

			// One texture per bonus-trigger meter frame, indices 0 to 7, each taken from the atlas
			// entry ending in the same digit.
			m_pBonusTriggerMeterTexture[ 0 ] = new PhantomTexture( jsonData , "CF_BonusTriggerMeter0" , 1280 , 720 );
			m_pBonusTriggerMeterTexture[ 1 ] = new PhantomTexture( jsonData , "CF_BonusTriggerMeter1" , 1280 , 720 );
			m_pBonusTriggerMeterTexture[ 2 ] = new PhantomTexture( jsonData , "CF_BonusTriggerMeter2" , 1280 , 720 );
			m_pBonusTriggerMeterTexture[ 3 ] = new PhantomTexture( jsonData , "CF_BonusTriggerMeter3" , 1280 , 720 );
			m_pBonusTriggerMeterTexture[ 4 ] = new PhantomTexture( jsonData , "CF_BonusTriggerMeter4" , 1280 , 720 );
			m_pBonusTriggerMeterTexture[ 5 ] = new PhantomTexture( jsonData , "CF_BonusTriggerMeter5" , 1280 , 720 );
			m_pBonusTriggerMeterTexture[ 6 ] = new PhantomTexture( jsonData , "CF_BonusTriggerMeter6" , 1280 , 720 );
			m_pBonusTriggerMeterTexture[ 7 ] = new PhantomTexture( jsonData , "CF_BonusTriggerMeter7" , 1280 , 720 );
			m_pReelFrameTexture = new PhantomTexture( jsonData , "CF_REEL_FRAME" , 1280 , 720 );

			// Only slots 0, 1, 3, 4 and 6 get a denomination texture; the other slots keep the
			// null set in InitAssetBundles, so code indexing this array must handle null entries.
			pTextureDenoms[ 0 ] = new PhantomTexture( jsonData , "PENNY" , 1280 , 720 );
			pTextureDenoms[ 1 ] = new PhantomTexture( jsonData , "TWO_CENTS" , 1280 , 720 );
			pTextureDenoms[ 3 ] = new PhantomTexture( jsonData , "NICKEL" , 1280 , 720 );
			pTextureDenoms[ 4 ] = new PhantomTexture( jsonData , "DIME" , 1280 , 720 );
			pTextureDenoms[ 6 ] = new PhantomTexture( jsonData , "QUARTER" , 1280 , 720 );

			// The three button arrays share one index layout, following the asset names: 0 plain,
			// 1 lit or mouse over, 2 down or pressed, 3 gray or disabled. Statements are not in
			// index order, but only the index decides which state uses which image.
			m_pHelpPageButtonTexture[ 0 ] = new PhantomTexture( jsonData , "CF_HELP" , 1280 , 720 );
			m_pHelpPageButtonTexture[ 3 ] = new PhantomTexture( jsonData , "CF_HELP_Gray" , 1280 , 720 );
			m_pHelpPageButtonTexture[ 1 ] = new PhantomTexture( jsonData , "CF_HELP_Lit" , 1280 , 720 );
			m_pHelpPageButtonTexture[ 2 ] = new PhantomTexture( jsonData , "CF_HELP_Down" , 1280 , 720 );

			m_pMaxBetButtonTexture[ 0 ] = new PhantomTexture(jsonData, "CF_MAX_BET", 1280, 720);
			m_pMaxBetButtonTexture[ 2 ] = new PhantomTexture(jsonData, "CF_MAX_BET_Down", 1280, 720);
			m_pMaxBetButtonTexture[ 3 ] = new PhantomTexture(jsonData, "CF_MAX_BET_Gray", 1280, 720);
			m_pMaxBetButtonTexture[ 1 ] = new PhantomTexture(jsonData, "CF_MAX_BET_Lit", 1280, 720);

			m_pChangeDenomButtonTexture[ 0 ] = new PhantomTexture(jsonData, "NORMAL", 1280, 720);
			m_pChangeDenomButtonTexture[ 2 ] = new PhantomTexture(jsonData, "PRESSED", 1280, 720);
			m_pChangeDenomButtonTexture[ 3 ] = new PhantomTexture(jsonData, "DISABLED", 1280, 720);
			m_pChangeDenomButtonTexture[ 1 ] = new PhantomTexture(jsonData, "MOUSE_OVER", 1280, 720);

			m_pFreeSpinReelFrameTexture = new PhantomTexture(jsonData, "CF_Bonus_ReelFrame", 1280, 720);

			m_pGameLogoTexture = new PhantomTexture( jsonData , "CF_LOGO" , 1280 , 720 );

			// Each meter frame sprite wraps a texture made inline, so no separate texture field
			// holds these four images.
			pSprite_CreditsFrame = new PhantomSprite( new PhantomTexture(jsonData, "CF_METER_CREDITS_NEW", 1280, 720) );
			pSprite_TotalBetFrame = new PhantomSprite( new PhantomTexture(jsonData, "CF_METER_TOTAL_BET_NEW", 1280, 720) );
			pSprite_BonusFrame = new PhantomSprite( new PhantomTexture(jsonData, "CF_Meter_BonusFrame_NEW", 1280, 720) );
			pSprite_WinFrame = new PhantomSprite( new PhantomTexture(jsonData, "CF_METER_WIN_NEW", 1280, 720) );

			// Built straight from the bundle Texture2D rather than looked up in jsonData, like the
			// reel plates, help pages and overlays below.
			pTexture_WhiteBox = new PhantomTexture( t2d_WhiteBox );

			// In the JPSC format both reel plates are drawn at 1.23 times the standard OBDEREL
			// 5x3 plate size.
			if ( usingJPSCFormat )
			{
				// Base-game and free-spin plates both take their draw size from
				// SlotUtilityFunctions for SlotTypes.OBDEREL_5X3, so they always match each other
				// in size.
				reelPlateDrawable = new PhantomTexture(BaseGame_BG, SlotUtilityFunctions.GetReelPlateDrawWidth(SlotTypes.OBDEREL_5X3)*1.23f, SlotUtilityFunctions.GetReelPlateDrawHeight(SlotTypes.OBDEREL_5X3)*1.23f);
				freeSpinReelPlateDrawable = new PhantomTexture(CF_Bonus_BG, SlotUtilityFunctions.GetReelPlateDrawWidth(SlotTypes.OBDEREL_5X3)*1.23f, SlotUtilityFunctions.GetReelPlateDrawHeight(SlotTypes.OBDEREL_5X3)*1.23f);
			}
			else
			{
				reelPlateDrawable = new PhantomTexture(BaseGame_BG, SlotUtilityFunctions.GetReelPlateDrawWidth(SlotTypes.OBDEREL_5X3), SlotUtilityFunctions.GetReelPlateDrawHeight(SlotTypes.OBDEREL_5X3));
				freeSpinReelPlateDrawable = new PhantomTexture(CF_Bonus_BG, SlotUtilityFunctions.GetReelPlateDrawWidth(SlotTypes.OBDEREL_5X3), SlotUtilityFunctions.GetReelPlateDrawHeight(SlotTypes.OBDEREL_5X3));
			}

			// Help pages are sized as a fraction of 1280 by 720. For JPSC this gives 575 / 1280 =
			// 0.44921875 wide and 720 / 720 = 1.0 high; otherwise 800 / 1280 = 0.625 wide and 600
			// / 720 ≈ 0.8333 high.
			float aspectFactorX = 575.0f;
			float aspectFactorY = 720.0f;

			if ( !usingJPSCFormat )
			{
				aspectFactorX = 800.0f;
				aspectFactorY = 600.0f;
			}

			// All four help pages use the same width and height factors, so switching pages keeps
			// one size.
			payglass1Drawable = new PhantomTexture(Help1, aspectFactorX / 1280.0f, aspectFactorY / 720.0f);
			payglass2Drawable = new PhantomTexture(Help2, aspectFactorX / 1280.0f, aspectFactorY / 720.0f);
			payglass3Drawable = new PhantomTexture(Help3, aspectFactorX / 1280.0f, aspectFactorY / 720.0f);
			payglass4Drawable = new PhantomTexture(Help4, aspectFactorX / 1280.0f, aspectFactorY / 720.0f);


			// The retrigger overlay has no JPSC branch; it always uses mid position 0.5,
			// 0.39722222 with scales 1.35 by 1.78, and starts hidden until game code shows it.
			m_pRetriggerTexture = new PhantomTexture( MoreFreePlays800x600, 0.5078125f, 0.44444445f);
			m_pRetriggerSprite = new PhantomSprite( m_pRetriggerTexture );
			m_pRetriggerSprite.SetMidPosition(0.5f,0.39722222f);
			m_pRetriggerSprite.SetXScale(1.35f);
			m_pRetriggerSprite.SetYScale(1.78f);
			m_pRetriggerSprite.SetVisible(false);


			// Starts from the non-JPSC position and scales; the JPSC block below overwrites all
			// three values, so both formats share one texture and differ only in sprite placement.
			m_pTransitionOutBonusTexture = new PhantomTexture(CreditsWon800x600, 0.5078125f, 0.44444445f);
			m_pTransitionOutBonusSprite = new PhantomSprite( m_pTransitionOutBonusTexture );
			m_pTransitionOutBonusSprite.SetMidPosition(0.5f,0.43333334f);
			m_pTransitionOutBonusSprite.SetXScale(1.24f);
			m_pTransitionOutBonusSprite.SetYScale(1.88f);
			
			// Under JPSC the position and Y scale match the retrigger sprite and only the X scale
			// differs, 1.40 against 1.35.
			if ( usingJPSCFormat )
			{
				m_pTransitionOutBonusSprite.SetMidPosition(0.5f,0.39722222f);
				m_pTransitionOutBonusSprite.SetXScale(1.40f);
				m_pTransitionOutBonusSprite.SetYScale(1.78f);
			}
			// Hiding is done after the format branch, so the sprite starts hidden in both formats.
			m_pTransitionOutBonusSprite.SetVisible(false);


			// Inner and outer paybox share one size so they can overlay each other; their source
			// textures are fields not assigned in this file.
			obderelInnerPaybox = new PhantomTexture(obderelInnerPayboxTexture, 0.10625f, 0.15833333f);
			obderelOuterPaybox = new PhantomTexture(obderelOuterPayboxTexture, 0.10625f, 0.15833333f);
			// Both skittle textures share one image and one draw size; each takes a source
			// rectangle of width 0.3515625 and height 0.6894531, with the right one starting at
			// 0.3515625, where the left one ends, so the halves sit side by side without overlap.
			pTexture_skittlesL = new PhantomTexture( t2d_skittles, 0.03515625f, 0.49027777f, new PhantomRect( 0.0f, 0.0f, 0.3515625f, 0.6894531f));
			pTexture_skittlesR = new PhantomTexture( t2d_skittles, 0.03515625f, 0.49027777f, new PhantomRect( 0.3515625f, 0.0f, 0.3515625f, 0.6894531f));
			pTexture_skittleNums = new PhantomTexture( t2d_SkittleNums, 0.8f, 0.35555556f);
	 	}


        /// <summary>
        /// Builds the tile maps from jsonData, each found by a name prefix with 1280 by 720 passed
        /// as for the textures. Runs the base version first; InitAnimatingTileMaps relies on
        /// several of these fields, so this must come before it.
        /// </summary>
        public override void InitPhantomTileMaps()
		{
			base.InitPhantomTileMaps();

			// Three crystal tile maps for the bonus-trigger meter, separate from the five reel
			// crystal maps at the end of this method.
			m_pBonusMeterCrystal1Tilemap = new PhantomTileMap( jsonData , "Bonus_Trigger_Crystal1_" , 1280 , 720 );
			m_pBonusMeterCrystal2Tilemap = new PhantomTileMap( jsonData , "Bonus_Trigger_Crystal2_" , 1280 , 720 );
			m_pBonusMeterCrystal3Tilemap = new PhantomTileMap( jsonData , "Bonus_Trigger_Crystal3_" , 1280 , 720 );
			m_pTransitionButtonTilemap = new PhantomTileMap(jsonData, "FreePlaysAwarded800x600v" , 1280 , 720 );
			// The Symbols map holds the static art for every reel symbol; each animatingSymbols
			// entry uses it as its first tile map.
			m_pStaticSymbolTilemap = new PhantomTileMap(jsonData, "Symbols" , 1280 , 720 );

			m_pFSJackpotSymbolTilemap = new PhantomTileMap( jsonData , "Bonus_Jackpot_" , 1280 , 720 );
			m_pFSWildSymbolTilemap = new PhantomTileMap( jsonData , "Bonus_Wild_" , 1280 , 720 );

			m_pHiRegularPayTilemap = new PhantomTileMap( jsonData , "Reg_Pay_" , 1280 , 720 );

			// One bonus-trigger tile map per free-play award: 10, 15, 25, 50 and 7.
			m_pBonusMeter10FreeplaysTilemap = new PhantomTileMap(jsonData, "Bonus_Trigger10FP_" , 1280 , 720 );
			m_pBonusMeter15FreeplaysTilemap = new PhantomTileMap(jsonData, "Bonus_Trigger15FP_" , 1280 , 720 );
			m_pBonusMeter25FreeplaysTilemap = new PhantomTileMap(jsonData, "Bonus_Trigger25FP_" , 1280 , 720 );
			m_pBonusMeter50FreeplaysTilemap = new PhantomTileMap(jsonData, "Bonus_Trigger50FP_" , 1280 , 720 );
			m_pBonusMeter7FreeplaysTilemap = new PhantomTileMap(jsonData, "Bonus_Trigger7FP_" , 1280 , 720 );

			m_pCrystalFxTilemap = new PhantomTileMap(jsonData, "Crystal_FX_" , 1280 , 720 );

			m_pJackpotSymbolTilemap = new PhantomTileMap(jsonData, "Jackpot_" , 1280 , 720 );

			m_pFreeSpinPlaysRemainingTilemap = new PhantomTileMap(jsonData, "Plays_Remaining_Meter_" , 1280 , 720 );

			m_pWildSymbolTilemap = new PhantomTileMap( jsonData , "Wild_" , 1280 , 720 );

			// Five crystal tile maps in indices 0 to 4; InitAnimatingTileMaps loops over these
			// same five indices, so the two counts must stay equal.
			m_pCrystalsTilemap[ 0 ] = new PhantomTileMap( jsonData , "Crystal1_" , 1280 , 720 );
			m_pCrystalsTilemap[ 1 ] = new PhantomTileMap( jsonData , "Crystal2_" , 1280 , 720 );
			m_pCrystalsTilemap[ 2 ] = new PhantomTileMap( jsonData , "Crystal3_" , 1280 , 720 );
			m_pCrystalsTilemap[ 3 ] = new PhantomTileMap( jsonData , "Crystal4_" , 1280 , 720 );
			m_pCrystalsTilemap[ 4 ] = new PhantomTileMap( jsonData , "Crystal5_" , 1280 , 720 );
		}


		/// <summary>
		/// Wraps the symbol and crystal tile maps in AnimatingTileMap objects. It reads the maps
		/// created in InitPhantomTileMaps, so it must run after that method.
		/// </summary>
		public override void InitAnimatingTileMaps()
		{
			base.InitAnimatingTileMaps();

			// The array is sized by the symbol count constant, and each symbol constant used below
			// is used as an index into it.
			animatingSymbols = new AnimatingTileMap[CRYSTAL_FOREST_SYMBOL_COUNT];

        	// Every entry passes the Symbols map first and the symbol's own index as the third
        	// argument, always the same as its array slot. Entries with a second, animated map
        	// pass 14 as the fifth argument; entries with null pass 0. A new symbol should follow
        	// this pattern.
        	animatingSymbols[ 0 ] = new AnimatingTileMap( m_pStaticSymbolTilemap , m_pJackpotSymbolTilemap , 0 , 0 , 14 , 16.0f );
        	animatingSymbols[ 1 ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , 1 , 0 , 0 , 16.0f );
        	animatingSymbols[ 2 ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , 2 , 0 , 0 , 16.0f );
        	animatingSymbols[ 3 ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , 3 , 0 , 0 , 16.0f );
        	animatingSymbols[ 4 ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , 4 , 0 , 0 , 16.0f );
        	animatingSymbols[ 5 ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , 5 , 0 , 0 , 16.0f );
        	animatingSymbols[ 6 ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , 6 , 0 , 0 , 16.0f );
        	animatingSymbols[ 7 ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , 7 , 0 , 0 , 16.0f );
        	animatingSymbols[ 8 ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , 8 , 0 , 0 , 16.0f );
        	animatingSymbols[ 9 ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , 9 , 0 , 0 , 16.0f );
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_FROG ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_FROG , 0 , 0 , 16.0f );
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_SNOWFLAKES ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_SNOWFLAKES , 0 , 0 , 16.0f );
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_SPELLBOOK ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_SPELLBOOK , 0 , 0 , 16.0f );
        	// The wild symbol is paired with the Wild_ map, while symbols 1 to 9 and the other
        	// base symbols have no animated map.
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_WILD ] = new AnimatingTileMap( m_pStaticSymbolTilemap , m_pWildSymbolTilemap , CRYSTAL_FOREST_SYMBOL_WILD , 0 , 14 , 16.0f );
        	// Slot 14 pairs the Symbols map with the free-spin jackpot map, the free-spin
        	// counterpart of slot 0 with the base jackpot map.
        	animatingSymbols[ 14 ] = new AnimatingTileMap( m_pStaticSymbolTilemap , m_pFSJackpotSymbolTilemap , 14 , 0 , 14 , 16.0f );

        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_FS_WOLF ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_FS_WOLF , 0 , 0 , 16.0f );
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_FS_DRAGON ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_FS_DRAGON , 0 , 0 , 16.0f );
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_FS_SNOWQUEEN , 0 , 0 , 16.0f );
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_FS_GOATBOY ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_FS_GOATBOY , 0 , 0 , 16.0f );
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_FS_UNICORN ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_FS_UNICORN , 0 , 0 , 16.0f );
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_FS_CRYSTAL ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_FS_CRYSTAL , 0 , 0 , 16.0f );
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_FS_CRYSTALBALL ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_FS_CRYSTALBALL , 0 , 0 , 16.0f );
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_FS_CANDLE ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_FS_CANDLE , 0 , 0 , 16.0f );
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_FS_MUSHROOMS ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_FS_MUSHROOMS , 0 , 0 , 16.0f );
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_FS_FROG ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_FS_FROG , 0 , 0 , 16.0f );
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_FS_SNOWFLAKES , 0 , 0 , 16.0f );
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_FS_SPELLBOOK ] = new AnimatingTileMap( m_pStaticSymbolTilemap , null , CRYSTAL_FOREST_SYMBOL_FS_SPELLBOOK , 0 , 0 , 16.0f );
        	// The free-spin wild is paired with the Bonus_Wild_ map; the other free-spin symbols
        	// above have no animated map.
        	animatingSymbols[ CRYSTAL_FOREST_SYMBOL_FS_WILD ] = new AnimatingTileMap( m_pStaticSymbolTilemap , m_pFSWildSymbolTilemap , CRYSTAL_FOREST_SYMBOL_FS_WILD , 0 , 14 , 16.0f );
		
			// Builds one animator per reel crystal from the matching m_pCrystalsTilemap entry,
			// used as both the static and the animated map and starting from tile 0; the bound of
			// 5 matches the five crystal maps built in InitPhantomTileMaps.
			for( int crystalIndex = 0 ; crystalIndex < 5 ; crystalIndex ++ )
			{
				m_pCrystalsAnimTilemap[ crystalIndex ] = new AnimatingTileMap( m_pCrystalsTilemap[ crystalIndex ] , m_pCrystalsTilemap[ crystalIndex ] , 0 , 0 , CRYSTAL_FOREST_SYMBOL_FS_DRAGON , 16.0f );
			}
		}
	}
}
