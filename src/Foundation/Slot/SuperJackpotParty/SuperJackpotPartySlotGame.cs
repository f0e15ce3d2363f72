/*
 * Coroutine that loads this slot game's textures and sound samples from four asset bundles, one
 * bundle after another, into fields of the partial class. Each bundle is created, initialized with
 * its file name and version, and polled once per frame until ReadyForLoad reports true. Its assets
 * are then loaded and the bundle is unloaded before the next one starts. CONFIG_useReducedGraphics
 * picks between two texture sets, so in either mode some texture fields are left unassigned by
 * this method. The sample arrays must already exist with at least the lengths indexed here, and
 * the last step reports completion to InitCoroutineQueue.
 */
using System.Collections;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;
using Phantom;
using RC.Foundation.MiniGames.BonusGame;
using RC.Platform.Handlers;
using RC.UI;

namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
	//------------------------------------------------------------
	public partial class SuperJackpotPartySlotGame : ClassicSlotGame 
	{
		/// <summary>
		/// Runs as a Unity coroutine: each yield return null hands control back until the next
		/// frame, so the game keeps updating while bundles get ready. It reads
		/// CONFIG_useReducedGraphics and the four bundle version values, and it writes the bundle1
		/// to bundle4 fields and every texture and sample field assigned below.
		/// </summary>
		IEnumerator InitAssetBundles()
		{
			bundle1 = new PhantomAssetBundle();
			bundle1.Init("SuperJackpotParty1.unity3d", SuperJackpotPartyBundleVersion1);
			// There is no timeout or failure branch. The method stays in this loop for as long as
			// ReadyForLoad returns false, and the same holds for the three later bundles.
			while (bundle1.ReadyForLoad() == false)
			{
				yield return null;
			}

			// The explicit Texture2D cast throws InvalidCastException if Load returns an object of
			// another type. A null result casts to null without an error, so a missing asset shows
			// up later as a null field, not here.
			textureSuperJackpotPartyTransition        		 = (Texture2D)bundle1.Load("SuperJackpotPartyTransition");
			textureSuperJackpotPartyBonusStuff       		 = (Texture2D)bundle1.Load("SuperJackpotPartyBonusStuff");
			textureDanceCabbagePatchAnim_000         		 = (Texture2D)bundle1.Load("DanceCabbagePatchAnim.000");
			textureSuperJackpotPArtyWhack           		 = (Texture2D)bundle1.Load("SuperJackpotPArtyWhack");
			texturePresentBonusBackground            		 = (Texture2D)bundle1.Load("PresentBonusBackground");
			texturePushFavorBoardAnim_000            		 = (Texture2D)bundle1.Load("PushFavorBoardAnim.000");
			textureSargeantWhack_000                 		 = (Texture2D)bundle1.Load("SargeantWhack.000");
			texturePartyHornAnim_000                 		 = (Texture2D)bundle1.Load("PartyHornAnim.000");
			textureThrowsMalletAnim_000              		 = (Texture2D)bundle1.Load("ThrowsMalletAnim.000");
			textureSurpriseBumping_000               		 = (Texture2D)bundle1.Load("SurpriseBumping.000");
			textureSurpriseBumping_001               		 = (Texture2D)bundle1.Load("SurpriseBumping.001");
			textureGetWapBoardAnim_000               		 = (Texture2D)bundle1.Load("GetWapBoardAnim.000");
			textureGetWapBoardAnim_001               		 = (Texture2D)bundle1.Load("GetWapBoardAnim.001");
			textureExitFromWapAnim_000               		 = (Texture2D)bundle1.Load("ExitFromWapAnim.000");
			textureDanceOuchAnim_000						 = (Texture2D)bundle1.Load("DanceOuchAnim.000");
			// Called only after the last Load from bundle1, so every asset from that bundle is
			// read before it is released. A new asset from bundle1 has to be loaded above this
			// line.
			bundle1.Unload();

			// Bundle2 is created only after bundle1 has been unloaded. In this method, at most one
			// bundle is being initialized or read at any time.
			bundle2 = new PhantomAssetBundle();
			bundle2.Init("SuperJackpotParty2.unity3d", SuperJackpotPartyBundleVersion2);
			while (bundle2.ReadyForLoad() == false)
			{
				yield return null;
			}

			texturePartyAnimalAnim_000                       = (Texture2D)bundle2.Load("PartyAnimalAnim.000");
			texturePartyAnimalAnim_001                       = (Texture2D)bundle2.Load("PartyAnimalAnim.001");
			texturePartyAnimalAnim_002                       = (Texture2D)bundle2.Load("PartyAnimalAnim.002");
			textureDiscoBallAnim_000                         = (Texture2D)bundle2.Load("DiscoBallAnim.000");
			textureWorkerWhack_000                           = (Texture2D)bundle2.Load("WorkerWhack.000");
			texturePunkWhack_000                             = (Texture2D)bundle2.Load("PunkWhack.000");
			textureNerdWhack_000                             = (Texture2D)bundle2.Load("NerdWhack.000");
			textureBossWhack_000                             = (Texture2D)bundle2.Load("BossWhack.000");
			textureAlienWhack_000                            = (Texture2D)bundle2.Load("AlienWhack.000");
			texturePresentAnim_000							 = (Texture2D)bundle2.Load("PresentAnim.000");
			bundle2.Unload();

			bundle3 = new PhantomAssetBundle();
			bundle3.Init("SuperJackpotParty3.unity3d", SuperJackpotPartyBundleVersion3);
			while (bundle3.ReadyForLoad() == false)
			{
				yield return null;
			}

			textureSurpriseAnim_000						 = (Texture2D)bundle3.Load("SurpriseAnim.000");
			textureIntroAnim_000						 = (Texture2D)bundle3.Load("IntroAnim.000");
			textureGetReadyAnim_000						 = (Texture2D)bundle3.Load("GetReadyAnim.000");
			textureDanceRunning_000						 = (Texture2D)bundle3.Load("DanceRunning.000");
			textureBillyAnims_000						 = (Texture2D)bundle3.Load("BillyAnims.000");
			textureCindyAnims_000						 = (Texture2D)bundle3.Load("CindyAnims.000");
			textureBalloonsAnim_000						 = (Texture2D)bundle3.Load("BalloonsAnim.000");
			reelPlateTexture							 = (Texture2D)bundle3.Load("ReelPlate");
			textureUpAnim_000							 = (Texture2D)bundle3.Load("UpAnim.000");
			textureDanceArm_000							 = (Texture2D)bundle3.Load("DanceArm.000");
			textureBalloonMass							 = (Texture2D)bundle3.Load("BalloonMass");
			// The reduced branch is empty, so in reduced mode none of the character, InfoText or
			// cop textures below are loaded from bundle3. The bundle4 section later assigns
			// textureInfoText_000 from "TopBanner" in that mode.
			if (CONFIG_useReducedGraphics)
			{
			}
			else
			{
				// Full-graphics mode only; these fields are the ones the reduced branches below
				// replace with single images such as StaticParty and Poopers.
				textureJohnAnims_000						 = (Texture2D)bundle3.Load("JohnAnims.000");
				textureJordyAnims_000						 = (Texture2D)bundle3.Load("JordyAnims.000");
				textureTiffanyAnims_000						 = (Texture2D)bundle3.Load("TiffanyAnims.000");
				textureInfoText_000							 = (Texture2D)bundle3.Load("InfoText.000");
				textureInfoText_001							 = (Texture2D)bundle3.Load("InfoText.001");
				textureInfoText_002							 = (Texture2D)bundle3.Load("InfoText.002");
				textureInfoText_003							 = (Texture2D)bundle3.Load("InfoText.003");
				textureSargeant_000							 = (Texture2D)bundle3.Load("Sargeant.000");
				textureSargeant_001							 = (Texture2D)bundle3.Load("Sargeant.001");
				textureAlien_000							 = (Texture2D)bundle3.Load("Alien.000");
				texturenerd_000								 = (Texture2D)bundle3.Load("nerd.000");
				texturecop_000								 = (Texture2D)bundle3.Load("cop.000");
				texturecop_001								 = (Texture2D)bundle3.Load("cop.001");
			}
			// Unloaded after both branches, so in reduced mode this bundle is opened and released
			// without any of the conditional textures being read.
			bundle3.Unload();

			bundle4 = new PhantomAssetBundle();
			bundle4.Init("SuperJackpotParty4.unity3d", SuperJackpotPartyBundleVersion4);
			while (bundle4.ReadyForLoad() == false)
			{
				yield return null;
			}

			textureAloneSymbols_000						 = (Texture2D)bundle4.Load("AloneSymbols.000");
			textureDanceBonusBox						 = (Texture2D)bundle4.Load("DanceBonusBox");
			textureDanceBonusMeter						 = (Texture2D)bundle4.Load("DanceBonusMeter");
			textureDimCube								 = (Texture2D)bundle4.Load("DimCube");
			textureJackpot7Anim_000						 = (Texture2D)bundle4.Load("Jackpot7Anim.000");
			textureLightsOut							 = (Texture2D)bundle4.Load("LightsOut");
			textureMultiplierBonus						 = (Texture2D)bundle4.Load("MultiplierBonus");
			texturePartyHornAnim_001					 = (Texture2D)bundle4.Load("PartyHornAnim.001");
			texturePaytableButton						 = (Texture2D)bundle4.Load("PaytableButton");
			texturePresent1_000							 = (Texture2D)bundle4.Load("Present1.000");
			texturePresent2_000							 = (Texture2D)bundle4.Load("Present2.000");
			texturePresent3_000							 = (Texture2D)bundle4.Load("Present3.000");
			texturePresent4_000							 = (Texture2D)bundle4.Load("Present4.000");
			// The same flag splits three times in this bundle. In reduced mode, textureStaticParty
			// and textureInfoText_000 ("TopBanner") are set. In full mode, the extra cop, nun and
			// Sargeant frames are set instead. Fields of the mode not taken keep whatever value
			// they held before this coroutine ran.
			if (CONFIG_useReducedGraphics)
			{
				textureStaticParty							 = (Texture2D)bundle4.Load("StaticParty");
				// This overwrites nothing in reduced mode, because the bundle3 branch that would
				// have set textureInfoText_000 from "InfoText.000" runs only in full mode.
				textureInfoText_000							 = (Texture2D)bundle4.Load("TopBanner");
			}
			else
			{
				texturecop_002								 = (Texture2D)bundle4.Load("cop.002");
				textureNun_000								 = (Texture2D)bundle4.Load("Nun.000");
				textureNun_001								 = (Texture2D)bundle4.Load("Nun.001");
				textureNun_002								 = (Texture2D)bundle4.Load("Nun.002");
				textureNun_003								 = (Texture2D)bundle4.Load("Nun.003");
				textureSargeant_002							 = (Texture2D)bundle4.Load("Sargeant.002");
			}
			// In reduced mode, one "Poopers" image is loaded. Full mode loads the separate Alien,
			// Boss and Punk frames instead.
			if (CONFIG_useReducedGraphics)
			{
				texturePoopers								 = (Texture2D)bundle4.Load("Poopers");
			}
			else
			{
				textureAlien_001							 = (Texture2D)bundle4.Load("Alien.001");
				textureBoss_000								 = (Texture2D)bundle4.Load("Boss.000");
				textureBoss_001								 = (Texture2D)bundle4.Load("Boss.001");
				texturePunk_000								 = (Texture2D)bundle4.Load("Punk.000");
				texturePunk_001								 = (Texture2D)bundle4.Load("Punk.001");
				texturePunk_002								 = (Texture2D)bundle4.Load("Punk.002");
			}
			// Fonts, help screens and dance frames are loaded in both modes; only the character
			// and mallet art depends on the flag.
			textureDanceFont							 = (Texture2D)bundle4.Load("DanceFont");
			textureFavorFont							 = (Texture2D)bundle4.Load("FavorFont");
			textureFavorFontGray						 = (Texture2D)bundle4.Load("FavorFontGray");
			texturePresent_Font_3						 = (Texture2D)bundle4.Load("Present_Font_3");
			texturePresent_Font_3_Gray					 = (Texture2D)bundle4.Load("Present_Font_3_Gray");
			textureWhackFont							 = (Texture2D)bundle4.Load("WhackFont");
			textureWhackFontGray						 = (Texture2D)bundle4.Load("WhackFontGray");
			textureHelpScreen1							 = (Texture2D)bundle4.Load("HelpScreen1");
			textureHelpScreen2							 = (Texture2D)bundle4.Load("HelpScreen2");
			textureHelpScreen3							 = (Texture2D)bundle4.Load("HelpScreen3");
			textureHelpScreen4							 = (Texture2D)bundle4.Load("HelpScreen4");
			textureHelpScreen5							 = (Texture2D)bundle4.Load("HelpScreen5");
			textureHelpScreen6							 = (Texture2D)bundle4.Load("HelpScreen6");
			textureHelpScreen7							 = (Texture2D)bundle4.Load("HelpScreen7");
			textureHelpScreen8							 = (Texture2D)bundle4.Load("HelpScreen8");
			textureLogoTitleAnimSmall					 = (Texture2D)bundle4.Load("LogoTitleAnimSmall");
			textureDanceChinAnim_000					 = (Texture2D)bundle4.Load("DanceChinAnim.000");
			textureDanceHeadAnim_000					 = (Texture2D)bundle4.Load("DanceHeadAnim.000");
			textureDancePoseAnim_000					 = (Texture2D)bundle4.Load("DancePoseAnim.000");
			textureDanceSpinAnim_000					 = (Texture2D)bundle4.Load("DanceSpinAnim.000");
			textureDancetongueAnim_000					 = (Texture2D)bundle4.Load("DancetongueAnim.000");
			// Reduced mode loads a single "Mallet" image. Full mode loads ten frames,
			// MalletHole1.000 through MalletHole1.009, into separate fields.
			if (CONFIG_useReducedGraphics)
			{
				textureMallet								 = (Texture2D)bundle4.Load("Mallet");
			}
			else
			{
				textureMalletHole1_000						 = (Texture2D)bundle4.Load("MalletHole1.000");
				textureMalletHole1_001						 = (Texture2D)bundle4.Load("MalletHole1.001");
				textureMalletHole1_002						 = (Texture2D)bundle4.Load("MalletHole1.002");
				textureMalletHole1_003						 = (Texture2D)bundle4.Load("MalletHole1.003");
				textureMalletHole1_004						 = (Texture2D)bundle4.Load("MalletHole1.004");
				textureMalletHole1_005						 = (Texture2D)bundle4.Load("MalletHole1.005");
				textureMalletHole1_006						 = (Texture2D)bundle4.Load("MalletHole1.006");
				textureMalletHole1_007						 = (Texture2D)bundle4.Load("MalletHole1.007");
				textureMalletHole1_008						 = (Texture2D)bundle4.Load("MalletHole1.008");
				textureMalletHole1_009						 = (Texture2D)bundle4.Load("MalletHole1.009");
			}
			// All sound samples come from bundle4, so each LoadSound call must stay above
			// bundle4.Unload. Every sample follows the same pattern: a new PhantomSample is
			// created, then filled from the bundle by asset name.
			alienStarsSample 		= new PhantomSample();
			alienStarsSample.LoadSound(bundle4, "ALIEN_STARS");
			anticipationSample 		= new PhantomSample();
			anticipationSample.LoadSound(bundle4, "ANTICIPATIONSPIN");
			balloonSample 			= new PhantomSample();
			balloonSample.LoadSound(bundle4, "RS_PRESENT");
			balloonsUpSample 		= new PhantomSample();
			balloonsUpSample.LoadSound(bundle4, "BALLOONS_UP");
			bonusEnd 				= new PhantomSample();
			bonusEnd.LoadSound(bundle4, "en_US_BONUSEND");
			bupEnd2Sample 			= new PhantomSample();
			bupEnd2Sample.LoadSound(bundle4, "BUPEND2");
			constructStarsSample 	= new PhantomSample();
			constructStarsSample.LoadSound(bundle4, "CONSTRUCT_STARS");
			danceBonusSample 		= new PhantomSample();
			danceBonusSample.LoadSound(bundle4, "DANCEBONUS");
			discoBallSample 		= new PhantomSample();
			discoBallSample.LoadSound(bundle4, "RS_DISCOBALL");
			discoLoopEndSample 		= new PhantomSample();
			discoLoopEndSample.LoadSound(bundle4, "DiscoLoopEnd");
			discoLoopSample 		= new PhantomSample();
			discoLoopSample.LoadSound(bundle4, "DiscoLoop");
			goSample 				= new PhantomSample();
			goSample.LoadSound(bundle4, "GO");
			hammerHitSample 		= new PhantomSample();
			hammerHitSample.LoadSound(bundle4, "HAMMERHIT");
			m_pMenuButtonSound 		= new PhantomSample();
			m_pMenuButtonSound.LoadSound(bundle4, "HELPIN");
			m_pMenuExitButtonSound 	= new PhantomSample();
			m_pMenuExitButtonSound.LoadSound(bundle4, "HELPEXIT");
			m_pMenuNextButtonSound 	= new PhantomSample();
			m_pMenuNextButtonSound.LoadSound(bundle4, "HELPFORWARD");
			m_pMenuPreviousButtonSound 	= new PhantomSample();
			m_pMenuPreviousButtonSound.LoadSound(bundle4, "HELPBACK");
			nerdStarsSample 		= new PhantomSample();
			nerdStarsSample.LoadSound(bundle4, "NERD_STARS");
			newBonusMusicSample 	= new PhantomSample();
			newBonusMusicSample.LoadSound(bundle4, "NEWBonusMusic");
			// Only index 0 of nunSample is filled here; the array is indexed directly, so it must
			// already exist with at least one element.
			nunSample[0]				 		= new PhantomSample();
			nunSample[0].LoadSound(bundle4, "en_US_NUN3");
			partyHornSample 		= new PhantomSample();
			partyHornSample.LoadSound(bundle4, "PARTYHORN");
			partyPopperSample 		= new PhantomSample();
			partyPopperSample.LoadSound(bundle4, "PARTYPOPPER");
			partySample 			= new PhantomSample();
			partySample.LoadSound(bundle4, "PARTY");
			partySaverSample 		= new PhantomSample();
			partySaverSample.LoadSound(bundle4, "PARTYSAVER");
			pooperDropSample 		= new PhantomSample();
			pooperDropSample.LoadSound(bundle4, "POOPERDROP");
			pooperUpSample 			= new PhantomSample();
			pooperUpSample.LoadSound(bundle4, "POOPER_UP");
			prizePickSample 		= new PhantomSample();
			prizePickSample.LoadSound(bundle4, "PrizePick");
			prizeSpinSample 		= new PhantomSample();
			prizeSpinSample.LoadSound(bundle4, "PRIZESPIN");
			reelStopSample 			= new PhantomSample();
			reelStopSample.LoadSound(bundle4, "REELSTOP");
			rockStarsSample 		= new PhantomSample();
			rockStarsSample.LoadSound(bundle4, "ROCK_STARS");
			// Likewise, only sargSample[0] is assigned, from "en_US_SARG1".
			sargSample[0]				 		= new PhantomSample();
			sargSample[0].LoadSound(bundle4, "en_US_SARG1");
			sargStarsSample 		= new PhantomSample();
			sargStarsSample.LoadSound(bundle4, "SARG_STARS");
			// The indices do not follow the name numbers. Index 0 takes "SJPREEL01", and indices 1
			// to 6 take "SJPREEL03" through "SJPREEL08", so sjpReelSample needs at least seven
			// slots.
			sjpReelSample[0]			 		= new PhantomSample();
			sjpReelSample[0].LoadSound(bundle4, "SJPREEL01");
			sjpReelSample[1]			 		= new PhantomSample();
			sjpReelSample[1].LoadSound(bundle4, "SJPREEL03");
			sjpReelSample[2]			 		= new PhantomSample();
			sjpReelSample[2].LoadSound(bundle4, "SJPREEL04");
			sjpReelSample[3]			 		= new PhantomSample();
			sjpReelSample[3].LoadSound(bundle4, "SJPREEL05");
			sjpReelSample[4]			 		= new PhantomSample();
			sjpReelSample[4].LoadSound(bundle4, "SJPREEL06");
			sjpReelSample[5]			 		= new PhantomSample();
			sjpReelSample[5].LoadSound(bundle4, "SJPREEL07");
			sjpReelSample[6]			 		= new PhantomSample();
			sjpReelSample[6].LoadSound(bundle4, "SJPREEL08");
			sjpShoutSample 			= new PhantomSample();
			sjpShoutSample.LoadSound(bundle4, "SJPSHOUT");
			// Each array filled in this loop needs at least two elements. Where the name uses i +
			// 1, the suffixes are 1 and 2, for example "BUP1" and "BUP2".
			for (int i = 0; i < 2; i++)
			{
				paMultiBonusSample[i]				 		= new PhantomSample();
				paMultiBonusSample[i].LoadSound(bundle4, "en_US_PA_MULTIBONUS" + (i + 1));
				bossSample[i]				 		= new PhantomSample();
				bossSample[i].LoadSound(bundle4, "en_US_BOSS" + (i + 1));
				copSample[i]				 		= new PhantomSample();
				// The ternary picks suffix 1 for i = 0 and 4 for i = 1, giving "en_US_COP1" and
				// "en_US_COP4". The nerd line below does the same with 3 and 4.
				copSample[i].LoadSound(bundle4, "en_US_COP" + ((i == 0) ? 1 : 4));
				nerdSample[i]				 		= new PhantomSample();
				nerdSample[i].LoadSound(bundle4, "en_US_NERD" + ((i == 0) ? 3 : 4));
				bupSample[i]				 		= new PhantomSample();
				bupSample[i].LoadSound(bundle4, "BUP" + (i + 1));
			}
			// Each array filled in this loop needs at least three elements, with name suffixes 1
			// to 3.
			for (int i = 0; i < 3; i++)
			{
				splitsSample[i]				 		= new PhantomSample();
				splitsSample[i].LoadSound(bundle4, "en_US_SPLITS" + (i + 1));
				paPlayWhackSample[i]				 		= new PhantomSample();
				// The literal "0" is part of the prefix, so i = 0 to 2 produces
				// "en_US_PA_PLAYWHACK01" to "en_US_PA_PLAYWHACK03".
				paPlayWhackSample[i].LoadSound(bundle4, "en_US_PA_PLAYWHACK0" + (i + 1));
				paHitSample[i]				 		= new PhantomSample();
				paHitSample[i].LoadSound(bundle4, "en_US_PA_HIT" + (i + 1));
				popSample[i]				 		= new PhantomSample();
				popSample[i].LoadSound(bundle4, "POP" + (i + 1));
			}
			// Each array filled in this loop needs at least four elements: swishSample,
			// pickFavorSample, alienSample and rockerSample, with suffixes 1 to 4.
			for (int i = 0; i < 4; i++)
			{
				swishSample[i]				 		= new PhantomSample();
				swishSample[i].LoadSound(bundle4, "SWISH" + (i + 1));
				pickFavorSample[i]				 		= new PhantomSample();
				pickFavorSample[i].LoadSound(bundle4, "en_US_PICK_FAVOR" + (i + 1));
				alienSample[i]				 		= new PhantomSample();
				alienSample[i].LoadSound(bundle4, "en_US_ALIEN" + (i + 1));
				rockerSample[i]				 		= new PhantomSample();
				rockerSample[i].LoadSound(bundle4, "en_US_ROCKER" + (i + 1));
			}
			// paPooperSample needs at least six elements; the names run from "en_US_PA_POOPER1" to
			// "en_US_PA_POOPER6".
			for (int i = 0; i < 6; i++)
			{
				paPooperSample[i]				 		= new PhantomSample();
				paPooperSample[i].LoadSound(bundle4, "en_US_PA_POOPER" + (i + 1));
			}
			// lineSample needs at least twenty elements, one per name from "LINE01" to "LINE20".
			for (int i = 0; i < 20; i++)
			{
				lineSample[i]				 		= new PhantomSample();
				// The names are zero-padded to two digits by string concatenation. For i = 0, "0"
				// + 1 gives "LINE01", and i = 8 gives "LINE09". From i = 9, the empty prefix gives
				// "LINE10" up to "LINE20" at i = 19.
				lineSample[i].LoadSound(bundle4, "LINE" + ((i < 9) ? "0" + (i + 1) : "" + (i + 1)));
			}
			// Every texture and sample read from bundle4 is loaded above this call.
			bundle4.Unload();
			// Reached only if every step above finishes. An exception from a Load, a cast or an
			// array index ends the coroutine before this call, so InitCoroutineQueue is never told
			// that this step completed.
			InitCoroutineQueue.EndInitCoroutine();
		}
	}
}
