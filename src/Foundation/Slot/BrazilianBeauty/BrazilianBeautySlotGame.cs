/*
 * Loads the game's art, JSON frame data, sounds and particle effects from two asset bundles, then
 * turns the raw textures into screen-sized sprites, tile maps and animators. InitAssetBundles runs
 * as a coroutine and fills the texture, sample and particle fields, one bundle at a time, before
 * telling InitCoroutineQueue it has finished. InitPhantomTextures cuts sprites out of those
 * textures. InitPhantomTileMaps reads both the texture fields and the symbol-land texture that
 * InitPhantomTextures creates. InitAnimatingTileMaps wraps the tile maps in frame animators, so
 * the three Init methods depend on that order and on the coroutine having completed. Each override
 * calls its base first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.BrazilianBeauty {
	public partial class BrazilianBeautySlotGame : OBDERELFiveReelSlotGame {
		/// <summary>
		/// Coroutine that yields null while a bundle is not ready and after each JSON atlas
		/// texture, so the loading is spread over several frames. Bundle2 is only opened after
		/// bundle1 has been unloaded.
		/// </summary>
		private IEnumerator
		InitAssetBundles() {
			// Every bundle1 asset this class uses is loaded between this Init and the Unload
			// below. A new asset from this bundle has to be loaded before that Unload.
			bundle1 = new PhantomAssetBundle ();
			bundle1.Init ("BrazilianBeauty1.unity3d", BrazilianBeautyBundleVersion1);
			// Polls once per frame until the bundle reports it can serve loads. There is no
			// timeout, so the coroutine waits for as long as the bundle stays not ready.
			while (!bundle1.ReadyForLoad ()) {
				yield return null;
			}

			// The same name array is used twice: as the texture asset names in the loop below, and
			// as the JSON asset list handed to jsonData.Load. The two must stay in step.
			string[] jsonFilenameArray = new string[5] { "BrazilianBeauty0",
				"BrazilianBeauty1",
				"BrazilianBeauty2",
				"BrazilianBeauty3",
				"BrazilianBeauty4"
			};
			// Sized from the name array, so adding a sixth name also adds a texture slot.
			Texture2D[] textureArray = new Texture2D[jsonFilenameArray.Length];

			// Loads one texture per frame. textureArray[i] always corresponds to
			// jsonFilenameArray[i], which jsonData.Load receives in the same order.
			for (int i = 0; i < jsonFilenameArray.Length; i++) {
				textureArray [i] = (Texture2D)bundle1.Load (jsonFilenameArray [i], typeof(Texture2D));
				yield return null;
			}

			// jsonData holds the frame layouts that InitPhantomTileMaps later uses to build the
			// FreeSpinBeauty, ReSpin and ReTrigger tile maps by name prefix.
			jsonData = new PhantomJSONData ();
			jsonData.Load (bundle1, jsonFilenameArray, "", textureArray);
			yield return null;

			// The ".000" and ".001" suffixes are consecutive sheets of one animation.
			// InitPhantomTileMaps joins them again with AddTexture, so each pair has to load
			// together. Some pairs are split across the two bundles, such as BaseSymbols and
			// Lightingloop.
			texture_SymbolBasicSunGodTilemap1 = (Texture2D)bundle1.Load ("BaseSymbols_Bonus.000");
			texture_SymbolBasicSunGodTilemap2 = (Texture2D)bundle1.Load ("BaseSymbols_Bonus.001");
			texture_TitleInfo1 = (Texture2D)bundle1.Load ("TitleArea.000");
			texture_TitleInfo2 = (Texture2D)bundle1.Load ("TitleArea.001");
            texture_SymbolBasicTilemap1 = (Texture2D)bundle1.Load ("BaseSymbols.000");

			texture_GenericSymbolLand = (Texture2D)bundle1.Load ("GenericLandEffect");
			texture_FreeSpinMessage1 = (Texture2D)bundle1.Load ("FreeSpinMessage.000");
			texture_SplashTally = (Texture2D)bundle1.Load ("SplashTally");
			texture_StartBonusButton = (Texture2D)bundle1.Load ("StartBonusButton");
			texture_MeterEffectTilemap0 = (Texture2D)bundle1.Load ("Meter.000");
			texture_MeterEffectTilemap1 = (Texture2D)bundle1.Load ("Meter.001");
			texture_MeterEffectTilemap2 = (Texture2D)bundle1.Load ("Meter.002");
			texture_BonusAssets = (Texture2D)bundle1.Load ("BonusAssets");
			texture_SymbolFreeSpinTilemap1 = (Texture2D)bundle1.Load ("FreeSpinSymbols.000");
			texture_LightingLoopAnim1 = (Texture2D)bundle1.Load ("Lightingloop.000");
			texture_RespinSymbols = (Texture2D)bundle1.Load ("RespinSymbols");
            
			// All textures from bundle1 are held in fields by this point, and the code reads
			// nothing more from this bundle after it is unloaded.
			bundle1.Unload ();


			// Bundle2 goes through the same Init and ReadyForLoad wait as bundle1. Unlike bundle1,
			// none of its loads below yield, so after the wait they all run in one frame.
			bundle2 = new PhantomAssetBundle ();
			bundle2.Init ("BrazilianBeauty2.unity3d", BrazilianBeautyBundleVersion2);
			while(!bundle2.ReadyForLoad() ) {
				yield return null;
			}

			// Holds the second sheets for several pairs begun in bundle1 (BaseSymbols.001,
			// FreeSpinMessage.001, FreeSpinSymbols.001, Lightingloop.001), plus the reel plates,
			// fonts and help pages.
			reelPlateTexture = (Texture2D)bundle2.Load ("Reelplate");
			texture_SymbolBasicTilemap2 = (Texture2D)bundle2.Load ("BaseSymbols.001");

			texture_FreeSpinMessage2 = (Texture2D)bundle2.Load ("FreeSpinMessage.001");
			freeSpinReelPlateTexture = (Texture2D)bundle2.Load ("FreeSpinReelplate");

			texture_RemainingGirlCount = (Texture2D)bundle2.Load ("GirlRemainingCount");
			texture_FreeSpinGlowyAnim = (Texture2D)bundle2.Load ("Glowy");
			texture_GreenGemAnim = (Texture2D)bundle2.Load ("GreengemAnim.000");
			texture_LightingLoopAnim2 = (Texture2D)bundle2.Load ("Lightingloop.001");
			texture_PulseMeter = (Texture2D)bundle2.Load ("PulseMeter");
			texture_PurpleGemAnim = (Texture2D)bundle2.Load ("PurplegemAnim.000");
			texture_PurpleStrip = (Texture2D)bundle2.Load ("PurpleStrip");
			texture_RedGemAnim = (Texture2D)bundle2.Load ("RedgemAnim.000");
			texture_WhiteGemAnim = (Texture2D)bundle2.Load ("WhitegemAnim.000");
			texture_SymbolFreeSpinTilemap2 = (Texture2D)bundle2.Load ("FreeSpinSymbols.001");

			texture_FontFreeGames = (Texture2D)bundle2.Load ("FreeGames");
			texture_FontFreeSpinTop = (Texture2D)bundle2.Load ("Freespintop");
			texture_FontLargeTally = (Texture2D)bundle2.Load ("LargeTally");
			texture_FontMediumSpins = (Texture2D)bundle2.Load ("Medium_spins");
			texture_FontMetersFree = (Texture2D)bundle2.Load ("Metersfree");
			texture_FontNextPrize = (Texture2D)bundle2.Load ("NxtPrize");

			// The four help pages are stored in the payglass fields.
			payglass1Texture = (Texture2D)bundle2.Load ("HelpPage1");
			payglass2Texture = (Texture2D)bundle2.Load ("HelpPage2");
			payglass3Texture = (Texture2D)bundle2.Load ("HelpPage3");
			payglass4Texture = (Texture2D)bundle2.Load ("HelpPage4");
			texture_HelpPageBackground = (Texture2D)bundle2.Load ("HelpScreenBackground");

			// Each sound is created and then loaded from bundle2 under its asset name. Every
			// sample therefore has to be loaded before bundle2 is unloaded further down.
			m_pSampleBaseToFreeTransition = new PhantomSample ();
			m_pSampleBaseToFreeTransition.LoadSound (bundle2, "BaseToFreeTransition");
			m_pSampleBonusTally = new PhantomSample ();
			m_pSampleBonusTally.LoadSound (bundle2, "BonusTally");
			m_pSampleButtonPress = new PhantomSample ();
			m_pSampleButtonPress.LoadSound (bundle2, "BUTTONPRESS");
			m_pSampleDrumRoll = new PhantomSample ();
			m_pSampleDrumRoll.LoadSound (bundle2, "DrumRoll");
			m_pSampleDrumRollEnd = new PhantomSample ();
			m_pSampleDrumRollEnd.LoadSound (bundle2, "DrumRollEnd");
			m_pSampleDrumRoll2 = new PhantomSample ();
			m_pSampleDrumRoll2.LoadSound (bundle2, "DrumRoll2");
			m_pSampleDrumRoll2End = new PhantomSample ();
			m_pSampleDrumRoll2End.LoadSound (bundle2, "DrumRoll2End");
			// Fills slots 0 to 6 from the assets FreeSpinMusic1 to FreeSpinMusic7, because the
			// name uses i + 1. The array must already exist with at least 7 elements.
			for (int i = 0; i < 7; i++) {
				m_pSamplesSpecificGameFreeSpinMusic [i] = new PhantomSample ();
				m_pSamplesSpecificGameFreeSpinMusic [i].LoadSound (bundle2, "FreeSpinMusic" + (i + 1));
			}
			m_pSampleFreeSpinMusicIntro = new PhantomSample ();
			m_pSampleFreeSpinMusicIntro.LoadSound (bundle2, "FreeSpinMusicIntro", 1);
			m_pSampleGirlLand = new PhantomSample ();
			m_pSampleGirlLand.LoadSound (bundle2, "GIRL_LAND");
			m_pSampleGirlLand2 = new PhantomSample ();
			m_pSampleGirlLand2.LoadSound (bundle2, "GIRL_LAND2");
			m_pSampleGirlStop = new PhantomSample ();
			m_pSampleGirlStop.LoadSound (bundle2, "GIRL_STOP");
			m_pSampleGirlTrigger = new PhantomSample ();
			m_pSampleGirlTrigger.LoadSound (bundle2, "GIRL_TRIGGER");
			m_pSamplePlaceHolder = new PhantomSample ();
			m_pSamplePlaceHolder.LoadSound (bundle2, "placeholder");
			m_pSampleReelStop = new PhantomSample ();
			m_pSampleReelStop.LoadSound (bundle2, "reelstop");
			m_pSamplePMBangup = new PhantomSample ();
			m_pSamplePMBangup.LoadSound (bundle2, "PM_BANGUP");
			m_pSampleRespinFlames = new PhantomSample ();
			m_pSampleRespinFlames.LoadSound (bundle2, "RespinFlames");
			m_pSampleRespinReelStop = new PhantomSample ();
			m_pSampleRespinReelStop.LoadSound (bundle2, "RespinReelStop");
			m_pSampleRespinTrigger = new PhantomSample ();
			m_pSampleRespinTrigger.LoadSound (bundle2, "RespinTrigger");
			m_pSampleRespinTrigger2 = new PhantomSample ();
			m_pSampleRespinTrigger2.LoadSound (bundle2, "RespinFeatureTriggered");
			m_pSampleRSLogo3 = new PhantomSample ();
			m_pSampleRSLogo3.LoadSound (bundle2, "RS_LOGO_03");
			m_pSampleRSLogo4 = new PhantomSample ();
			m_pSampleRSLogo4.LoadSound (bundle2, "RS_LOGO_04");
			m_pSampleRSLogo5 = new PhantomSample ();
			m_pSampleRSLogo5.LoadSound (bundle2, "RS_LOGO_05");
			m_pSampleRS_SunGod = new PhantomSample ();
			m_pSampleRS_SunGod.LoadSound (bundle2, "RS_SUNGOD");
			m_pSampleRS_WILD = new PhantomSample ();
			m_pSampleRS_WILD.LoadSound (bundle2, "RS_WILD");
			m_pSampleRS_WILD2 = new PhantomSample ();
			m_pSampleRS_WILD2.LoadSound (bundle2, "RS_WILD2");
			m_pSampleSlideSFX = new PhantomSample ();
			m_pSampleSlideSFX.LoadSound (bundle2, "SLIDE_SFX");
			m_pSampleSunGod1 = new PhantomSample ();
			m_pSampleSunGod1.LoadSound (bundle2, "Sungod1");
			m_pSampleSunGod2 = new PhantomSample ();
			m_pSampleSunGod2.LoadSound (bundle2, "Sungod2");
			m_pSampleTouchToStart = new PhantomSample ();
			m_pSampleTouchToStart.LoadSound (bundle2, "TouchToStart");
			// The five trigger samples are all created first and then loaded by explicit index.
			// Slot 0 gets TRIG1 and slot 4 gets TRIG5, so the array needs at least 5 elements.
			for (int i = 0; i < 5; i++) {
				m_pSampleBB_Trig [i] = new PhantomSample ();
			}
			m_pSampleBB_Trig [0].LoadSound (bundle2, "TRIG1");
			m_pSampleBB_Trig [1].LoadSound (bundle2, "TRIG2");
			m_pSampleBB_Trig [2].LoadSound (bundle2, "TRIG3");
			m_pSampleBB_Trig [3].LoadSound (bundle2, "TRIG4");
			m_pSampleBB_Trig [4].LoadSound (bundle2, "TRIG5");

			// The particle systems are read from EFX data inside bundle2, so they too must be
			// loaded before the unload below.
			pExplosionParticleSystem = new PhantomParticleSystem ();
			pExplosionParticleSystem.LoadFromEFXFile (bundle2, "Explosion");
			pMeterStarsParticleSystem = new PhantomParticleSystem ();
			pMeterStarsParticleSystem.LoadFromEFXFile (bundle2, "MeterStars");

			// After this point nothing in the coroutine reads from either bundle.
			bundle2.Unload ();

			// Must stay last. The queue is told this coroutine has ended only after both bundles
			// have been read and unloaded, so any load placed after this line would run after
			// initialization is reported as complete.
			InitCoroutineQueue.EndInitCoroutine ();
		}

		/// <summary>
		/// Builds sprites from the loaded textures. The first two size arguments are fractions of a
		/// 1280 × 720 screen. The PhantomRect is x, y, width and height as fractions of a
		/// 1024-pixel atlas.
		/// </summary>
		public override void InitPhantomTextures() {
			base.InitPhantomTextures ();

			// The three prize bars sit side by side in BonusAssets. Their x offsets of 0, 281 and
			// 562 pixels step by the bar width of 281, all at y = 527. For example, index 2 covers
			// x 562/1024 ≈ 0.549 to 843/1024 ≈ 0.823. Indices 0 and 1 follow below.
			m_pBonusPrizeBarTexture[2] = new PhantomTexture(this.texture_BonusAssets, 281 / 1280.0f, 71 / 720.0f, new PhantomRect(562 / 1024.0f, 527 / 1024.0f, 281 / 1024.0f, 70 / 1024.0f));
			m_pBonusGirlWhiteTexture = new PhantomTexture(this.texture_BonusAssets, 120 / 1280.0f, 114 / 720.0f, new PhantomRect(600 / 1024.0f, 0 / 1024.0f, 120 / 1024.0f, 114 / 1024.0f));
			m_pBonusMiddleWhiteTexture = new PhantomTexture(this.texture_BonusAssets, 316 / 1280.0f, 34 / 720.0f, new PhantomRect(1 / 1024.0f, 599 / 1024.0f, 316 / 1024.0f, 34 / 1024.0f));
			m_pBonusPrizeBarTexture[0] = new PhantomTexture(this.texture_BonusAssets, 281 / 1280.0f, 71 / 720.0f, new PhantomRect(0 / 1024.0f, 527 / 1024.0f, 281 / 1024.0f, 70 / 1024.0f));
			m_pBonusPrizeBarTexture[1] = new PhantomTexture(this.texture_BonusAssets, 281 / 1280.0f, 71 / 720.0f, new PhantomRect(281 / 1024.0f, 527 / 1024.0f, 281 / 1024.0f, 70 / 1024.0f));
			m_pBonusSideWhiteTexture = new PhantomTexture(this.texture_BonusAssets, 599 / 1280.0f, 28 / 720.0f, new PhantomRect(319 / 1024.0f, 600 / 1024.0f, 599 / 1024.0f, 28 / 1024.0f));
			m_pBonusSwirlTexture = new PhantomTexture(this.texture_BonusAssets, 128 / 1280.0f, 128 / 720.0f, new PhantomRect(802 / 1024.0f, 626 / 1024.0f, 128 / 1024.0f, 128 / 1024.0f));
			m_pBonusTopMeterTexture = new PhantomTexture(this.texture_BonusAssets, 600 / 1280.0f, 114 / 720.0f, new PhantomRect(0 / 1024.0f, 0 / 1024.0f, 602 / 1024.0f, 116 / 1024.0f));
			// These arguments are written as precomputed decimals rather than as pixel divisions,
			// but they use the same units: screen fractions for size, and atlas fractions for the
			// rect. The three number-announce tiles share y, width and height and differ only in
			// x.
			m_pFreeSpinAnnounceTexture = new PhantomTexture(this.texture_FreeSpinMessage2, 0.4f, 0.25138888f, new PhantomRect(0, 0.5f, 0.5f, 0.35351562f));
			m_pFreeSpinNumAnnounceTexture[0] = new PhantomTexture(this.texture_FreeSpinMessage2, 0.11640625f, 0.14444445f, new PhantomRect(0.51171875f, 0.5f, 0.14550781f, 0.203125f));
			m_pFreeSpinNumAnnounceTexture[1] = new PhantomTexture(this.texture_FreeSpinMessage2, 0.11640625f, 0.14444445f, new PhantomRect(0.67871094f, 0.5f, 0.14550781f, 0.203125f));
			m_pFreeSpinNumAnnounceTexture[2] = new PhantomTexture(this.texture_FreeSpinMessage2, 0.11640625f, 0.14444445f, new PhantomRect(0.8496094f, 0.5f, 0.14550781f, 0.203125f));
			// Built with no size or rect arguments. InitPhantomTileMaps uses this object as the
			// source of m_pSymbolLandTilemap, so it must exist before that method runs.
			this.m_pGenericSymbolLandTexture = new PhantomTexture(this.texture_GenericSymbolLand);
			m_pHelpScreenBackgroundTexture = new PhantomTexture(this.texture_HelpPageBackground, (float)(800.0 / 1280.0), (float)(1000.0 / 1200.0));
			// Three strips are cut from the same 806-pixel-wide column of SplashTally, stacked
			// vertically. The upper bar starts at y 10 with 121 px, the lower bar at y 134 with 88
			// px, and the infills at y 225 and y 625 with 397 px each.
			m_pInfillTexture1 = new PhantomTexture(texture_SplashTally, (float)(806.0 / 1280.0), (float)(397.0 / 720.0), new PhantomRect(0, 225.0f / 1024.0f, 806 / 1024.0f, 397 / 1024.0f));
			m_pInfillTexture2 = new PhantomTexture(texture_SplashTally, (float)(806.0 / 1280.0), (float)(397.0 / 720.0), new PhantomRect(0, 625.0f / 1024.0f, 806 / 1024.0f, 397 / 1024.0f));
			m_pLowerBarTexture = new PhantomTexture(texture_SplashTally, (float)(806.0 / 1280.0), (float)(88.0 / 720.0), new PhantomRect(0, 134 / 1024.0f, 806 / 1024.0f, 88 / 1024.0f));
			m_pOrangeGlowTexture = new PhantomTexture(this.texture_BonusAssets, (float)(802.0 / 1280.0), (float)(114.0 / 720.0), new PhantomRect(0, 634 / 1024.0f, 802 / 1024.0f, 114 / 1024.0f));
			m_pPurpleStripTexture = new PhantomTexture(this.texture_PurpleStrip, (float)(722.0 / 1280.0), (float)(395.0 / 720.0));
			m_pUpperBarTexture = new PhantomTexture(texture_SplashTally, (float)(806.0 / 1280.0), (float)(121.0 / 720.0), new PhantomRect(0, 10 / 1024.0f, 806 / 1024.0f, 121 / 1024.0f));
		}

		/// <summary>
		/// Builds the grid tile maps. The arguments are: source texture; on-screen size as a
		/// fraction of 1280 × 720; tile width and height in pixels; two tile counts; an integer;
		/// and the sheet size in pixels. In the shown calls, counts times tile size fit within the
		/// sheet. For the pulse meter, 11 × 88 = 968 ≤ 1024 and 3 × 36 = 108 ≤ 128.
		/// </summary>
		public override void InitPhantomTileMaps() {
			base.InitPhantomTileMaps ();

			m_pBonusPulseMeterTilemap = new PhantomTileMap (this.texture_PulseMeter, 88.0f / 1280.0f, 36.0f / 720.0f, 88.0f, 36.0f, 11, 3, 0, 1024.0f, 128.0f);
			m_pBonusStartButtonTilemap = new PhantomTileMap (this.texture_StartBonusButton, 431.0f / 1280.0f, 104.0f / 720.0f, 341.0f, 92.0f, 3, BRAZILIAN_BEAUTY_SYMBOL_WILD, 0, 1024.0f, 1024.0f);
			// The fire message uses a 256 × 128 tile grid that exactly fills a 1024 sheet: 4 × 256
			// = 1024 across and 8 × 128 = 1024 down. AddTexture below then appends a 4 × 2 grid
			// from the 1024 × 512 second sheet.
			m_pFSMessageFireTilemap = new PhantomTileMap (new PhantomTexture(this.texture_FreeSpinMessage1), 556.0f / 1280.0f, 311.0f / 720.0f, 256.0f, 128.0f, 4, 8, 0, 1024.0f, 1024.0f);
			m_pFSMessageFireTilemap.AddTexture(new PhantomTexture(this.texture_FreeSpinMessage2), 4, 2, 1024.0f, 512.0f);
			// The four gem maps share one layout: 8 tiles of 128 px in a single row of a 1024 ×
			// 128 strip. Index 0 is green, 1 red, 2 purple and 3 white, and the gem animator loop
			// in InitAnimatingTileMaps depends on this order.
			m_pGemTilemap [0] = new PhantomTileMap (this.texture_GreenGemAnim, 128.0f / 1280.0f, 128.0f / 720.0f, 128.0f, 128.0f, 8, 1, 0, 1024.0f, 128.0f);
			m_pGemTilemap [1] = new PhantomTileMap (this.texture_RedGemAnim, 128.0f / 1280.0f, 128.0f / 720.0f, 128.0f, 128.0f, 8, 1, 0, 1024.0f, 128.0f);
			m_pGemTilemap [2] = new PhantomTileMap (this.texture_PurpleGemAnim, 128.0f / 1280.0f, 128.0f / 720.0f, 128.0f, 128.0f, 8, 1, 0, 1024.0f, 128.0f);
			m_pGemTilemap [3] = new PhantomTileMap (this.texture_WhiteGemAnim, 128.0f / 1280.0f, 128.0f / 720.0f, 128.0f, 128.0f, 8, 1, 0, 1024.0f, 128.0f);
			m_pGlowHeartTilemap = new PhantomTileMap (this.texture_FreeSpinGlowyAnim, 128.0f / 1280.0f, 128.0f / 720.0f, 128.0f, 128.0f, 8, 4, 0, 1024.0f, 512.0f);
			m_pLightingLoopTilemap = new PhantomTileMap (this.texture_LightingLoopAnim1, 427.0f / 1280.0f, 112.0f / 720.0f, 256.0f, 64.0f, 4, BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS, 0, 1024.0f, 1024.0f);
			m_pLightingLoopTilemap.AddTexture(this.texture_LightingLoopAnim2, 4, 4, 1024.0f, 256.0f);
			// The meter effect has one 800 × 112 tile per row and 8 rows per sheet (8 × 112 = 896
			// ≤ 1024). With its two added sheets it holds 3 × 8 = 24 tiles.
			m_pMeterEffectTilemap = new PhantomTileMap (this.texture_MeterEffectTilemap0, 800.0f / 1280.0f, 112.0f / 720.0f, 800.0f, 112.0f, 1, 8, 1, 1024.0f, 1024.0f);
			m_pMeterEffectTilemap.AddTexture (this.texture_MeterEffectTilemap1, 1, 8, 1024.0f, 1024.0f);
			m_pMeterEffectTilemap.AddTexture (this.texture_MeterEffectTilemap2, 1, 8, 1024.0f, 1024.0f);
			m_pRemainingGirlCountTilemap = new PhantomTileMap (this.texture_RemainingGirlCount, 100.0f / 1280.0f, 99.0f / 720.0f, 100.0f, 99.0f, BRAZILIAN_BEAUTY_SYMBOL_WILD, 3, 1, 1024.0f, 512.0f);
			// Tiles are 142 × 130 px, drawn at 144 × 132 screen pixels. The first sheet holds 7 ×
			// 7 = 49 tiles (7 × 142 = 994, 7 × 130 = 910), and AddTexture appends 7 × 3 = 21 more
			// from a 1024 × 512 sheet, for 70 in total. InitAnimatingTileMaps uses tile numbers up
			// to 67 in this map and up to 68 in the matching free-spin map below.
			m_pSymbolBasicAnim = new PhantomTileMap (new PhantomTexture(this.texture_SymbolBasicTilemap1), 144.0f / 1280.0f, 132.0f / 720.0f, 142.0f, 130.0f, 7, 7, 1, 1024.0f, 1024.0f);
			m_pSymbolBasicAnim.AddTexture (this.texture_SymbolBasicTilemap2, 7, 3, 1024.0f, 512.0f);
			m_pSymbolBasicSunGodAnim = new PhantomTileMap (new PhantomTexture(this.texture_SymbolBasicSunGodTilemap1), 220.0f / 1280.0f, 200.0f / 720.0f, 220.0f, 200.0f, 4, 5, 1, 1024.0f, 1024.0f);
			m_pSymbolBasicSunGodAnim.AddTexture (this.texture_SymbolBasicSunGodTilemap2, 4, 5, 1024.0f, 1024.0f);
			m_pSymbolFreeSpinAnim = new PhantomTileMap (new PhantomTexture(this.texture_SymbolFreeSpinTilemap1), 144.0f / 1280.0f, 132.0f / 720.0f, 142.0f, 130.0f, 7, 7, 1, 1024.0f, 1024.0f);
			m_pSymbolFreeSpinAnim.AddTexture (this.texture_SymbolFreeSpinTilemap2, 7, 3, 1024.0f, 512.0f);
			// Reads m_pGenericSymbolLandTexture, which InitPhantomTextures creates. This method
			// therefore has to run after InitPhantomTextures.
			m_pSymbolLandTilemap = new PhantomTileMap (this.m_pGenericSymbolLandTexture, 256.0f / 1280.0f, 256.0f / 720.0f, 256.0f, 256.0f, 4, 4, 0, 1024.0f, 1024.0f);
			m_pSymbolRespinAnim = new PhantomTileMap (new PhantomTexture(this.texture_RespinSymbols), 144.0f / 1280.0f, 132.0f / 720.0f, 142.0f, 130.0f, 7, 5, 1, 1024.0f, 1024.0f);
			m_pTitleInfoTilemap = new PhantomTileMap (new PhantomTexture(this.texture_TitleInfo1), 510.0f / 1280.0f, 76.0f / 720.0f, 510.0f, 76.0f, 2, BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS, 1, 1024.0f, 1024.0f);
			m_pTitleInfoTilemap.AddTexture (this.texture_TitleInfo2, 2, 7, 1024.0f, 1024.0f);

			// These tile maps take their frames from jsonData by name prefix rather than from a
			// fixed grid. The 1280 and 720 match the screen size used for scaling everywhere else
			// in this file.
			m_pBonusBeautyTilemap = new PhantomTileMap (this.jsonData, "FreeSpinBeauty2_", 1280, 720);
			m_pBeautyLandTilemap = new PhantomTileMap (this.jsonData, "FreeSpinBeauty1_", 1280, 720);
			m_pRespinTriggerTilemap = new PhantomTileMap (this.jsonData, "ReSpinMessage", 1280, 720);
			ptm_RetriggerAnim = new PhantomTileMap (this.jsonData, "ReTrigger", 1280, 720);
			m_pRespinFireTilemap = new PhantomTileMap (this.jsonData, "ReSpinFireup", 1280, 720);
		}

		/// <summary>
		/// Turns tile maps into animators. It uses the tile maps created in InitPhantomTileMaps, so
		/// it must run after that method.
		/// </summary>
		public override void InitAnimatingTileMaps() {
			base.InitAnimatingTileMaps ();

			// One entry per symbol ID. Entries are assigned below by literal index or by the
			// BRAZILIAN_BEAUTY_SYMBOL constants, in three blocks: base, free-spin and respin
			// symbols. A slot never assigned here stays null.
			animatingSymbols = new AnimatingTileMap[BRAZILIAN_BEAUTY_SYMBOL_MAX_SYMBOL_ENUM];

			// Static symbols pass a null second map, a single tile number, zero for the range and
			// 30 fps. Animated symbols pass the same map again, plus a frame range and 16 fps. For
			// example, entry 6 shows tile 6 and runs frames 6 to 36.
			animatingSymbols [0] = new AnimatingTileMap (this.m_pSymbolBasicAnim, (PhantomTileMap)null, 0, 0, 0, 30.0f);
			animatingSymbols [1] = new AnimatingTileMap (this.m_pSymbolBasicAnim, (PhantomTileMap)null, 1, 0, 0, 30.0f);
			animatingSymbols [2] = new AnimatingTileMap (this.m_pSymbolBasicAnim, (PhantomTileMap)null, 2, 0, 0, 30.0f);
			animatingSymbols [3] = new AnimatingTileMap (this.m_pSymbolBasicAnim, (PhantomTileMap)null, 3, 0, 0, 30.0f);
			animatingSymbols [4] = new AnimatingTileMap (this.m_pSymbolBasicAnim, (PhantomTileMap)null, 4, 0, 0, 30.0f);
			animatingSymbols [5] = new AnimatingTileMap (this.m_pSymbolBasicAnim, (PhantomTileMap)null, 5, 0, 0, 30.0f);
			animatingSymbols [6] = new AnimatingTileMap (this.m_pSymbolBasicAnim, m_pSymbolBasicAnim, 6, 6, 36, 16.0f);
			animatingSymbols [7] = new AnimatingTileMap (this.m_pSymbolBasicAnim, (PhantomTileMap)null, 37, 0, 0, 30.0f);
			animatingSymbols [8] = new AnimatingTileMap (this.m_pSymbolBasicAnim, (PhantomTileMap)null, 38, 0, 0, 30.0f);
			animatingSymbols [9] = new AnimatingTileMap (this.m_pSymbolBasicAnim, (PhantomTileMap)null, 67, 0, 39, 16.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_WILD] = new AnimatingTileMap (this.m_pSymbolBasicAnim, m_pSymbolBasicAnim, 39, 39, 66, 16.0f);

			// The free-spin block mirrors the base block's tile layout on the free-spin sheet.
			// Tiles 0 to 6, 37, 38 and 39 to 66 are used the same way, while the sun god uses tile
			// 68 here.
			animatingSymbols [11] = new AnimatingTileMap (this.m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 0, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_FS_CITY] = new AnimatingTileMap (this.m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 1, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_FS_DRUMS] = new AnimatingTileMap (this.m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 2, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_FS_FLOWER] = new AnimatingTileMap (this.m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 3, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_FS_FLUTE] = new AnimatingTileMap (this.m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 4, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_FS_HEADDRESS] = new AnimatingTileMap (this.m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 5, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_FS_LOGO] = new AnimatingTileMap (this.m_pSymbolFreeSpinAnim, m_pSymbolFreeSpinAnim, 6, 6, 36, 16.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS] = new AnimatingTileMap (this.m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 37, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE] = new AnimatingTileMap (this.m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 38, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_FS_SUN_GOD] = new AnimatingTileMap (this.m_pSymbolFreeSpinAnim, (PhantomTileMap)null, 68, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_FS_WILD] = new AnimatingTileMap (this.m_pSymbolFreeSpinAnim, m_pSymbolFreeSpinAnim, 39, 39, 66, 16.0f);

			// Respin tile numbers do not follow the symbol order. Headdress uses tile 9, and logo
			// through necklace use tiles 5 to 7. Check the respin sheet before renumbering any of
			// these.
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_RS_BEAUTY] = new AnimatingTileMap (this.m_pSymbolRespinAnim, (PhantomTileMap)null, 0, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_RS_CITY] = new AnimatingTileMap (this.m_pSymbolRespinAnim, (PhantomTileMap)null, 1, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_RS_DRUMS] = new AnimatingTileMap (this.m_pSymbolRespinAnim, (PhantomTileMap)null, 2, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_RS_FLOWER] = new AnimatingTileMap (this.m_pSymbolRespinAnim, (PhantomTileMap)null, 3, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_RS_FLUTE] = new AnimatingTileMap (this.m_pSymbolRespinAnim, (PhantomTileMap)null, 4, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS] = new AnimatingTileMap (this.m_pSymbolRespinAnim, (PhantomTileMap)null, 9, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO] = new AnimatingTileMap (this.m_pSymbolRespinAnim, (PhantomTileMap)null, 5, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS] = new AnimatingTileMap (this.m_pSymbolRespinAnim, (PhantomTileMap)null, 6, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_RS_NECKLACE] = new AnimatingTileMap (this.m_pSymbolRespinAnim, (PhantomTileMap)null, 7, 0, 0, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD] = new AnimatingTileMap (this.m_pSymbolRespinAnim, m_pSymbolRespinAnim, BRAZILIAN_BEAUTY_SYMBOL_WILD, BRAZILIAN_BEAUTY_SYMBOL_WILD, BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO, 30.0f);
			animatingSymbols [BRAZILIAN_BEAUTY_SYMBOL_RS_WILD] = new AnimatingTileMap (this.m_pSymbolRespinAnim, (PhantomTileMap)null, 8, 0, 0, 30.0f);

			// This overload takes a single tile map, a start frame, an end frame, a frame rate and
			// a flag. The flag is true for the fire, lighting-loop and sun-god flame animators and
			// false for the beauty, heart, meter and title animators.
			m_pBonusBeautyAnimTilemap = new AnimatingTileMap (this.m_pBonusBeautyTilemap, 0, 39, 16.0f, false);
			m_pBonusPulseMeterAnimTilemap = new AnimatingTileMap (this.m_pBonusPulseMeterTilemap, 0, (int)(BRAZILIAN_BEAUTY_SYMBOL_RS_MARACAS), 16.0f, true);
			m_pFSMessageFireAnimTilemap = new AnimatingTileMap (this.m_pFSMessageFireTilemap, 0, 39, 16.0f, true);
			m_pGlowHeartAnimTilemap = new AnimatingTileMap (this.m_pGlowHeartTilemap, 0, (int)(BRAZILIAN_BEAUTY_SYMBOL_RS_HEADDRESS), 16.0f, false);
			m_pLightingLoopAnimTilemap = new AnimatingTileMap (this.m_pLightingLoopTilemap, 0, 78, 16.0f, true);
			m_pMeterEffectAnimTilemap = new AnimatingTileMap(this.m_pMeterEffectTilemap, 0, (int)(BRAZILIAN_BEAUTY_SYMBOL_RS_CITY), 16.0f, false);
			m_pSunGodFlameAnimTilemap = new AnimatingTileMap (this.m_pSymbolBasicSunGodAnim, 0, 39, 16.0f, true);
			m_pTitleInfoEnterAnimTilemap = new AnimatingTileMap (this.m_pTitleInfoTilemap, 0, (int)(BRAZILIAN_BEAUTY_SYMBOL_FS_MARACAS), 16.0f, false);
			m_pTitleInfoExitAnimTilemap = new AnimatingTileMap (this.m_pTitleInfoTilemap, BRAZILIAN_BEAUTY_SYMBOL_FS_NECKLACE, 34, 16.0f, false);

			// Creates five separate animators over one shared tile map, so five copies of the
			// animation can each keep their own frame position while reading the same frames. The
			// respin-fire and symbol-land loops below follow the same pattern.
			for (int i = 0; i < 5; i++) {
				this.m_pBeautyLandAnimTilemap [i] = new AnimatingTileMap (this.m_pBeautyLandTilemap, 0, (int)(BRAZILIAN_BEAUTY_SYMBOL_RS_LOGO), 16.0f, true);
			}

			for (int i = 0; i < 5; i++) {
				this.m_pRespinFireAnimTilemap [i] = new AnimatingTileMap (this.m_pRespinFireTilemap, 0, (int)(BRAZILIAN_BEAUTY_SYMBOL_RS_SUN_GOD), 16.0f, true);
			}

			// Runs four times, matching the four gem tile maps. Animator i plays frames 0 to 4 of
			// m_pGemTilemap[i].
			for (int i = 0; i < 4; i++) {
				this.m_pGemAnimTilemap [i] = new AnimatingTileMap (this.m_pGemTilemap [i], 0, 4, 16.0f, true);
			}

			for (int i = 0; i < 5; i++) {
				this.m_pSymbolLandAnimTilemap [i] = new AnimatingTileMap (this.m_pSymbolLandTilemap, 0, (int)(BRAZILIAN_BEAUTY_SYMBOL_WILD), 16.0f, false);
			}
		}
	}
}
