/*
 * Loads the Titanic game's sound samples from one asset bundle and exposes them as public fields
 * for the game to play. InitAssetConfigs registers the bundle by name, and InitializeAssets fills
 * every field by looking each sample up by its asset name. Numbered families of samples are
 * fetched as arrays through GetSamples.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.Velranex.Titanic
{
	/// <summary>
	/// Titanic's sounds: the buttons, the base game's music, ambience, anticipation and bonus hits,
	/// the big win, the mystery features, and the HOTO and MIC free spins'.
	/// </summary>
	public class TitanicSoundsAssetMap : AssetMap
	{
		/// <summary>
		/// Each single sample is filled by one lookup in InitializeAssets, under its field name
		/// without the pSample_ prefix.
		/// </summary>
		public PhantomSample pSample_Button_Click, pSample_ServiceButton_Click, pSample_TI_Anticipation, pSample_TI_BG_5aK,
			pSample_TI_BG_ReelSpin_AmbienceLoop, pSample_TI_BigWin_Intro, pSample_TI_BigWin_Loop, pSample_TI_HOTO_CreditStop,
			pSample_TI_HOTO_CreditSync, pSample_TI_HOTO_FGLoop, pSample_TI_HOTO_HeartAnt, pSample_TI_MIC_ClockSymbol,
			pSample_TI_MIC_CreditStop, pSample_TI_MIC_CreditSync, pSample_TI_MIC_FGLoop, pSample_TI_MIC_WaitLoop,
			pSample_TI_MysteryWildReels_Hit;
		/// <summary>
		/// Index i of each family holds the i-th name that AssetMapHelper builds from the family's
		/// prefix; BangUps, BaseBonusHits and Stingers get 3 entries and StoryboardMusic 2.
		/// </summary>
		public PhantomSample[] pSamples_BangUps, pSamples_BaseBonusHits, pSamples_Stingers, pSamples_StoryboardMusic;

		public TitanicSoundsAssetMap(Atlas atlas) : base(atlas) { }

		protected override void InitAssetConfigs()
		{
			// This is the only bundle the map registers.
			assetConfigs.Add(new AssetConfig("TitanicSounds.unity3d"));
		}

		protected override void InitializeAssets()
		{
			pSample_Button_Click = GetPhantomSample("Button_Click");
			pSample_ServiceButton_Click = GetPhantomSample("ServiceButton_Click");
			pSample_TI_Anticipation = GetPhantomSample("TI_Anticipation");
			pSample_TI_BG_5aK = GetPhantomSample("TI_BG_5aK");
			pSample_TI_BG_ReelSpin_AmbienceLoop = GetPhantomSample("TI_BG_ReelSpin_AmbienceLoop");
			pSample_TI_BigWin_Intro = GetPhantomSample("TI_BigWin_Intro");
			pSample_TI_BigWin_Loop = GetPhantomSample("TI_BigWin_Loop");
			pSample_TI_HOTO_CreditStop = GetPhantomSample("TI_HOTO_CreditStop");
			pSample_TI_HOTO_CreditSync = GetPhantomSample("TI_HOTO_CreditSync");
			pSample_TI_HOTO_FGLoop = GetPhantomSample("TI_HOTO_FGLoop");
			pSample_TI_HOTO_HeartAnt = GetPhantomSample("TI_HOTO_HeartAnt");
			pSample_TI_MIC_ClockSymbol = GetPhantomSample("TI_MIC_ClockSymbol");
			pSample_TI_MIC_CreditStop = GetPhantomSample("TI_MIC_CreditStop");
			pSample_TI_MIC_CreditSync = GetPhantomSample("TI_MIC_CreditSync");
			pSample_TI_MIC_FGLoop = GetPhantomSample("TI_MIC_FGLoop");
			pSample_TI_MIC_WaitLoop = GetPhantomSample("TI_MIC_WaitLoop");
			pSample_TI_MysteryWildReels_Hit = GetPhantomSample("TI_MysteryWildReels_Hit");
			// These counts fix the array lengths, so callers can index 0 to 2 here, and only 0 to
			// 1 for the storyboard music.
			pSamples_BangUps = GetSamples("TI_BangUp_", 3);
			pSamples_BaseBonusHits = GetSamples("TI_BaseBonusHit_", 3);
			pSamples_Stingers = GetSamples("TI_Stinger_", 3);
			pSamples_StoryboardMusic = GetSamples("TI_StoryboardMusic_", 2);
		}

		/// <summary>
		/// Builds count names from the prefix, then fetches them in order, so samples[i] always
		/// pairs with names[i]; a count of 0 gives an empty array.
		/// </summary>
		private PhantomSample[] GetSamples(string prefix, int count)
		{
			string[] names = AssetMapHelper.CreateStringArrayForAsset(prefix, count);
			PhantomSample[] samples = new PhantomSample[count];
			for (int i = 0; i < count; i++)
			{
				samples[i] = GetPhantomSample(names[i]);
			}
			return samples;
		}
	}
}
