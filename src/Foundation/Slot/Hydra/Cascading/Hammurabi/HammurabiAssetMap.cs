/*
 * Registers the assets of one slot game and then stores each loaded asset in a public field.
 * InitAssetConfigs adds a single config for the Hammurabi.unity3d bundle, listing JSON sheets, a
 * font sheet, a particle prefab, audio clips and two text files. InitializeAssets reads those
 * entries back by name through the inherited getters (GetPhantomTextureFromJSON,
 * GetPhantomTileMap, GetPhantomSample, GetPhantomFont, GetNewParticleSystem and the loaders). Each
 * audio key and text name it asks for matches one registered in InitAssetConfigs, so renaming one
 * side alone breaks the lookup. Numbered animation frames are named through CreateStringArray and
 * FormatString, which zero-pad frame numbers to two digits.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.Hammurabi
{
	/// <summary>
	/// Extends AssetMap by overriding InitAssetConfigs to declare the files to load and
	/// InitializeAssets to read them into the fields below.
	/// </summary>
	public class HammurabiAssetMap : AssetMap
	{
		public PhantomTexture pTexture_ReelPlateDrawable;
		public PhantomTexture pTexture_FreeSpinReelPlateDrawable;

		/// <summary>
		/// Four slots, filled with Reel_01 through Reel_04 in InitializeAssets.
		/// </summary>
		public PhantomTexture[] pTexture_ReelBackground = new PhantomTexture[4];
		
		public PhantomTileMap pTileMap_MainStaticSymbols;
		public PhantomTileMap pTileMap_FreeStaticSymbols;
		
		public AnimatingTileMap pAnimTileMap_SymbolDisappear;
		public AnimatingTileMap pAnimTileMap_WildDisappear;
		
		public PhantomTexture pTexture_TWildA;
		public PhantomTexture pTexture_TWildB;
		public PhantomTexture pTexture_TWildC;
		public AnimatingTileMap pAnimTileMap_TWildA;
		public AnimatingTileMap pAnimTileMap_TWildB;
		public AnimatingTileMap pAnimTileMap_TWildC;
		
		public PhantomTileMap pTileMap_CascadeIconSmall;
		public PhantomTileMap pTileMap_CascadeIconLarge;
		public PhantomTexture pTexture_CascadeMeterSmall;
		public PhantomTexture pTexture_CascadeMeterLarge;
		public PhantomTexture pTexture_CascadeMeterTop;
		public PhantomTexture pTexture_CascadeMeterLabelMaj;
		public PhantomTexture pTexture_CascadeMeterLabelMin;
		
		public PhantomTexture pTexture_CascadeFreePlaySmall;
		public PhantomTexture pTexture_CascadeFreePlayLarge;
		/// <summary>
		/// Indices 0 to 3 hold the SevenText, TenText, TwentyText and FortyText textures, in that
		/// order.
		/// </summary>
		public PhantomTexture[] pTexture_CascadeFreePlayAmt = new PhantomTexture[4];
		
		public AnimatingTileMap pAnimTileMap_CascadeRewardTop;
		public AnimatingTileMap pAnimTileMap_CascadeRewardLarge;
		public AnimatingTileMap pAnimTileMap_CascadeRewardSmall;
		
		//big win meter
		public PhantomTexture pTexture_BigWinText;
		/// <summary>
		/// These three clips come from one BigWinMeter_ frame run: frames 01 to 04 reveal, 05 to 17
		/// pulse and 18 to 22 exit.
		/// </summary>
		public AnimatingTileMap pAnimTileMap_BigWinMeterReveal;
		public AnimatingTileMap pAnimTileMap_BigWinMeterPulse;
		public AnimatingTileMap pAnimTileMap_BigWinMeterExit;
		
		public PhantomTexture[] pTexture_ChartPrevious = new PhantomTexture[4];
		public PhantomTexture[] pTexture_ChartReturn = new PhantomTexture[4];
		public PhantomTexture[] pTexture_ChartNext = new PhantomTexture[4];
		public PhantomTexture[] pTexture_HelpButton = new PhantomTexture[4];
		
		public PhantomTexture pTexture_TallyBox;
		public PhantomTexture pTexture_FreePlaysAnd;
		public PhantomTexture pTexture_FreePlays;
		public PhantomTexture pTexture_CreditsAwarded;
		public PhantomTexture pTexture_Congratulations;
		public PhantomTexture pTexture_Awarded;
		public PhantomTexture pTexture_SurpriseBonus;
		public PhantomTexture pTexture_WinMeter;
		public PhantomTexture pTexture_CashMeter;
		public PhantomTexture pTexture_TotalBet;
		public PhantomTexture pTexture_UnderMeter;
		public PhantomTexture pTexture_FSPlaysLeft;
		
		/// <summary>
		/// InitializeAssets replaces these initial instances with GetPhantomSample results. The
		/// sample arrays below only allocate slots, and each length must cover the highest index
		/// assigned later, for example 13 for reel drops 0 to 12, or that assignment throws
		/// IndexOutOfRangeException.
		/// </summary>
		public PhantomSample pSample_Bangup = new PhantomSample();
		public PhantomSample pSample_BangupStinger = new PhantomSample();
		public PhantomSample pSample_SpinMusic = new PhantomSample();
		public PhantomSample pSample_BigWin = new PhantomSample();
		public PhantomSample pSample_3rdCascade = new PhantomSample();
		public PhantomSample pSample_4thCascade = new PhantomSample();
		public PhantomSample[] pSample_Previous = new PhantomSample[3];
		public PhantomSample[] pSample_Return = new PhantomSample[3];
		public PhantomSample[] pSample_Next = new PhantomSample[3];
		public PhantomSample pSample_Enter = new PhantomSample();
		public PhantomSample[] pSample_ReelDrops = new PhantomSample[13];
		public PhantomSample pSample_Intro = new PhantomSample();
		public PhantomSample[] pSample_SymbolsEnd = new PhantomSample[5];
		public PhantomSample[] pSample_SymbolsRandomEnd = new PhantomSample[3];
		public PhantomSample pSample_SymbolsEndSoft = new PhantomSample();
		public PhantomSample pSample_FSMusic = new PhantomSample();
		public PhantomSample pSample_Tally = new PhantomSample();
		public PhantomSample pSample_Retrigger = new PhantomSample();
		/// <summary>
		/// Filled in reverse order: index 0 holds the SARANGI_3 clip and index 2 the SARANGI_1
		/// clip.
		/// </summary>
		public PhantomSample[] pSample_WildTransitions = new PhantomSample[3];
		
		//antilmations
		public AnimatingTileMap[] pAnimTilemap_Main;
		/// <summary>
		/// Created in InitializeAssets with 14 entries, one for each name in the main static symbol
		/// list, the same as pAnimTilemap_Main.
		/// </summary>
		public AnimatingTileMap[] pAnimTilemap_Free;
		
		//particles
		public NewPhantomParticleSystem pParticle_BigWin;
		
		//fonts
		public PhantomFont pFont_Bonus;
		public PhantomFont pFont_Meter;
		public PhantomFont pFont_Tally;
		public PhantomFont pFont_BigWinMeter;
		
		//loaders
		public MathLoader mathLoader_Ham;
		/// <summary>
		/// Both loaders are built from the two text assets registered last in InitAssetConfigs.
		/// </summary>
		public CoordLoader coordLoader_Ham;
		
		/// <summary>
		/// Passes the atlas to AssetMap and does no work of its own.
		/// </summary>
		public HammurabiAssetMap(Atlas atlas) : base(atlas) { }
		
		protected override void InitAssetConfigs()
		{
			// Every file below goes into this one config for the Hammurabi.unity3d bundle, which
			// joins assetConfigs only at the end of the method.
			AssetConfig ac = new AssetConfig("Hammurabi.unity3d");
			
			// Registers Alpha1 to Alpha4. The loop starts at 1, so no Alpha0 is registered.
			for (int ui = 1; ui <= 4; ui++)
			{
				ac.AddFileToLoad(new JsonAssetData("Alpha" + ui.ToString()));
			}
			
			// Registers NonAlpha1 through NonAlpha11, eleven sheets; unlike frame names, these
			// numbers get no zero padding.
			for (int ui = 1; ui <= 11; ui++)
			{
				ac.AddFileToLoad(new JsonAssetData("NonAlpha" + ui.ToString()));
			}
			
			// Font1 is the single sheet that all four fonts are read from in InitializeAssets.
			ac.AddFileToLoad(new JsonAssetData("Font1"));
			
			// Gems is registered with the NewPhantomParticleSystem type, and InitializeAssets
			// reads it back through GetNewParticleSystem("Gems").
			ac.AddFileToLoad(new WrappedAssetData("Gems", typeof(NewPhantomParticleSystem)));
			
			// Each audio entry takes a key with the SND_ prefix and a clip name without it.
			// InitializeAssets always passes the prefixed string to GetPhantomSample, so that is
			// the string that must match.
			ac.AddFileToLoad(new AssetData("SND_BONUS_SYMBOL_ANIM_END_1", "BONUS_SYMBOL_ANIM_END_1", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BONUS_SYMBOL_ANIM_END_2", "BONUS_SYMBOL_ANIM_END_2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BONUS_SYMBOL_ANIM_END_3", "BONUS_SYMBOL_ANIM_END_3", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BONUS_SYMBOL_ANIM_END_4", "BONUS_SYMBOL_ANIM_END_4", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_BONUS_SYMBOL_ANIM_END_5", "BONUS_SYMBOL_ANIM_END_5", AssetType.Audio));
			
			ac.AddFileToLoad(new AssetData("SND_H_SLOT_INTRO", "H_SLOT_INTRO", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_CLONES_4TH_TRIGGER2", "CLONES_4TH_TRIGGER2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_CLONES_RETRIGGER", "CLONES_RETRIGGER", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_TRIGGER_SOFTER", "TANG_TRIGGER_SOFTER", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_HUMMURABI_3RD_TRIGGER_RAMPUP_FLUTE", "HUMMURABI_3RD_TRIGGER_RAMPUP_FLUTE", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_HUMMURABI_BACK", "HUMMURABI_BACK", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_HUMMURABI_BONUS_BANGUP_END", "HUMMURABI_BONUS_BANGUP_END", AssetType.Audio));
			// This key has a space before REV, and the lookup in InitializeAssets uses the same
			// spelling, space included.
			ac.AddFileToLoad(new AssetData("SND_HUMMURABI_BONUS_BANGUP REV", "HUMMURABI_BONUS_BANGUP REV", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_HUMMURABI_BONUS_MUSIC REV", "HUMMURABI_BONUS_MUSIC REV", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_HUMMURABI_BONUS_TRIGGER_MUSIC", "HUMMURABI_BONUS_TRIGGER_MUSIC", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_HUMMURABI_EXIT", "HUMMURABI_EXIT", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_HUMMURABI_FORWARD", "HUMMURABI_FORWARD", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_HUMMURABI_WILD_ANIM_SARANGI_1", "HUMMURABI_WILD_ANIM_SARANGI_1", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_HUMMURABI_WILD_ANIM_SARANGI_2", "HUMMURABI_WILD_ANIM_SARANGI_2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_HUMMURABI_WILD_ANIM_SARANGI_3", "HUMMURABI_WILD_ANIM_SARANGI_3", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SITAR_HARP_3", "SITAR_HARP_3", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_SymbolTransition", "SymbolTransition", AssetType.Audio));
			// Thirteen reel drop clips, which fill pSample_ReelDrops indices 0 to 12 in order.
			ac.AddFileToLoad(new AssetData("SND_TANG_REELDROP_1", "TANG_REELDROP_1", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_REELDROP_2", "TANG_REELDROP_2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_REELDROP_3", "TANG_REELDROP_3", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_REELDROP_4", "TANG_REELDROP_4", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_REELDROP_5", "TANG_REELDROP_5", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_REELDROP_6", "TANG_REELDROP_6", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_REELDROP_7", "TANG_REELDROP_7", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_REELDROP_8", "TANG_REELDROP_8", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_REELDROP_9", "TANG_REELDROP_9", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_REELDROP_10", "TANG_REELDROP_10", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_REELDROP_11", "TANG_REELDROP_11", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_REELDROP_12", "TANG_REELDROP_12", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_REELDROP_13", "TANG_REELDROP_13", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_TRANSPORTER2", "TANG_TRANSPORTER2", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_TRANSPORTER2b", "TANG_TRANSPORTER2b", AssetType.Audio));
			ac.AddFileToLoad(new AssetData("SND_TANG_TRANSPORTER2c", "TANG_TRANSPORTER2c", AssetType.Audio));
			
			// Registered as plain text. Hammurabi feeds GetCoordLoader and Hammurabi94 feeds
			// GetMathLoader at the end of InitializeAssets.
			ac.AddFileToLoad(new AssetData("Hammurabi", AssetType.Text));
			
			ac.AddFileToLoad(new AssetData("Hammurabi94", AssetType.Text));
			
			// The config reaches the inherited assetConfigs list only after every file has been
			// added to it.
			assetConfigs.Add(ac);
		}
		
		/// <summary>
		/// Appends index to BaseName, padded to at least two digits. ("Wild_", 7) gives Wild_07 and
		/// ("Wild_", 12) gives Wild_12; an index of 100 or more is written in full, with no padding
		/// or trimming.
		/// </summary>
		private string FormatString(string BaseName, int index)
		{
			if (index < 10)
			{
				return BaseName + "0" + index.ToString();
			}
			else
			{
				return BaseName + index.ToString();
			}
		}
		
		/// <summary>
		/// Builds names for frames StartFrame through EndFrame inclusive. With ("BigWinMeter_", 17,
		/// 5), numOfObjs is 17 - 5 + 1 = 13 and the array runs from BigWinMeter_05 to
		/// BigWinMeter_17. StartFrame defaults to 1, so ("CascadeIcon_", 2) yields CascadeIcon_01
		/// and CascadeIcon_02. An EndFrame equal to StartFrame - 1 gives an empty array, and
		/// anything lower makes the count negative, so allocating the array throws
		/// OverflowException.
		/// </summary>
		private string[] CreateStringArray(string BaseName, int EndFrame, int StartFrame = 1)
		{
			int numOfObjs = EndFrame - StartFrame + 1;
			
			string[] strArray = new string[numOfObjs];
			
			for (int f = 0; f < numOfObjs; f++)
			{
				// Slot f holds frame f + StartFrame, so slot 0 always names StartFrame itself.
				strArray[f] = FormatString(BaseName, f + StartFrame);
			}
			return strArray;
		}
		
		/// <summary>
		/// Reads each registered asset back by name and stores it in the fields above. Texture,
		/// tile map and font names refer to entries inside the registered sheets, so they must
		/// match those sheets exactly.
		/// </summary>
		protected override void InitializeAssets()
		{
			//main bg
			this.pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("ReelPlate");
			this.pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FSReelPlate");
			
			//reel backgrounds
			for (int ui = 0; ui < 4; ui++)
			{
				// Adds a literal 0 instead of calling FormatString. With ui + 1 running from 1 to
				// 4 this gives Reel_01 to Reel_04, the same result.
				this.pTexture_ReelBackground[ui] = GetPhantomTextureFromJSON("Reel_0" + (ui + 1).ToString());
			}
			
			//main static symbos
			string[] mainStaticStrings =
			{
				"WILDSymbol",
				"DancerSymbol",
				"TigerWarriorSymbol",
				"ElephantSymbol",
				"ChariotSymbol",
				"CobraSymbol",
				"KnifeSymbol",
				"GobletSymbol",
				"BraceletSymbol",
				"SpadeSymbol",
				"HeartSymbol",
				"DiamondSymbol",
				"ClubSymbol",
				"ChevronSymbol"
			};
			
			// The order of mainStaticStrings sets each symbol's index in this tile map, from
			// WILDSymbol at 0 to ChevronSymbol at 13. The animation arrays below use those same
			// indices.
			this.pTileMap_MainStaticSymbols = GetPhantomTileMap(mainStaticStrings);
			
			// These locals are reused for several maps. Each AnimatingTileMap receives the
			// reference held at the moment it is built, so assigning the local again later leaves
			// earlier animations unchanged.
			PhantomTileMap reveal, pulse, exit;
			
			reveal = GetPhantomTileMap(CreateStringArray("SymbolCascade_", 20));
			// The fifth argument is GetNumFrames() - 1, the last zero-based frame, so it follows
			// the frame count of SymbolCascade_01 to SymbolCascade_20 without a hardcoded number.
			this.pAnimTileMap_SymbolDisappear = new AnimatingTileMap(reveal, reveal, 0, 0, reveal.GetNumFrames() - 1, 16f);
			
			// Wild_01 to Wild_18, passed in the same way as the cascade frames above.
			reveal = GetPhantomTileMap(CreateStringArray("Wild_", 18));
			this.pAnimTileMap_WildDisappear = new AnimatingTileMap(reveal, reveal, 0, 0, reveal.GetNumFrames() - 1, 16f);
			
			// Fourteen entries each, one for each name in mainStaticStrings.
			this.pAnimTilemap_Main = new AnimatingTileMap[14];
			this.pAnimTilemap_Free = new AnimatingTileMap[14];
			
			// Entry 0 gets the same arguments the loop gives later entries, with its own index, 0,
			// as the third argument; that index is WILDSymbol's position.
			this.pAnimTilemap_Main[0] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 0, 0, 0, 16f);
			this.pAnimTilemap_Free[0] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, 0, 0, 0, 16f);
			
			// ui runs from 1 to 13, and entry ui gets ui as its third argument. Both arrays are
			// built over pTileMap_MainStaticSymbols.
			for (int ui = 1; ui < 14; ui++)
			{
				this.pAnimTilemap_Main[ui] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, ui, 0, 0, 16f);
				this.pAnimTilemap_Free[ui] = new AnimatingTileMap(this.pTileMap_MainStaticSymbols, null, ui, 0, 0, 16f);
			}
			
			
			
			//tenacious a
			this.pTexture_TWildA = GetPhantomTextureFromJSON("TenaciousASymbol");
			reveal = GetPhantomTileMap(CreateStringArray("TenaciousA_", 15));
			// Fifteen frames, TenaciousA_01 to TenaciousA_15. B below has 18 and C has 26, and
			// each is paired with its own still texture.
			this.pAnimTileMap_TWildA = new AnimatingTileMap(reveal, reveal, 0, 0, reveal.GetNumFrames() - 1, 16f);
			
			//tenacious b
			this.pTexture_TWildB = GetPhantomTextureFromJSON("TenaciousBSymbol");
			reveal = GetPhantomTileMap(CreateStringArray("TenaciousB_", 18));
			this.pAnimTileMap_TWildB = new AnimatingTileMap(reveal, reveal, 0, 0, reveal.GetNumFrames() - 1, 16f);

			//tenacious c
			this.pTexture_TWildC = GetPhantomTextureFromJSON("TenaciousCSymbol");
			reveal = GetPhantomTileMap(CreateStringArray("TenaciousC_", 26));
			this.pAnimTileMap_TWildC = new AnimatingTileMap(reveal, reveal, 0, 0, reveal.GetNumFrames() - 1, 16f);
			
			//static cascade meter stuff
			this.pTexture_CascadeMeterLarge = GetPhantomTextureFromJSON("FreePlayMeterLarge");
			this.pTexture_CascadeMeterSmall = GetPhantomTextureFromJSON("FreePlaysMeter");
			this.pTexture_CascadeMeterTop = GetPhantomTextureFromJSON("FreePaysTopMeter");
			this.pTexture_CascadeMeterLabelMaj = GetPhantomTextureFromJSON("MeterLabelMajor");
			this.pTexture_CascadeMeterLabelMin = GetPhantomTextureFromJSON("MeterLabelMinor");
			this.pTexture_CascadeFreePlaySmall = GetPhantomTextureFromJSON("FreePlaysSmallText");
			this.pTexture_CascadeFreePlayLarge = GetPhantomTextureFromJSON("FreePlaysText");
			
			this.pTexture_CascadeFreePlayAmt[0] = GetPhantomTextureFromJSON("SevenText");
			this.pTexture_CascadeFreePlayAmt[1] = GetPhantomTextureFromJSON("TenText");
			this.pTexture_CascadeFreePlayAmt[2] = GetPhantomTextureFromJSON("TwentyText");
			this.pTexture_CascadeFreePlayAmt[3] = GetPhantomTextureFromJSON("FortyText");
			
			//cascade icons
			string[] cascadeIconSmallStrings =
		    {
				"CascadeSmallIcon_01",
				"FSCascadeSmallIcon_02"
			};
			
			// The two small icon names don't share one prefix and numbering, so they are listed by
			// hand instead of generated.
			this.pTileMap_CascadeIconSmall = GetPhantomTileMap(cascadeIconSmallStrings);
			// The large icons are CascadeIcon_01 and CascadeIcon_02.
			this.pTileMap_CascadeIconLarge = GetPhantomTileMap(CreateStringArray("CascadeIcon_", 2));
			
			
			//cascade animations
			pulse = GetPhantomTileMap(CreateStringArray("AnimationFPTop_", 17));
			// The top, large and small reward animations each have 17 frames, numbered 01 to 17
			// under different prefixes.
			this.pAnimTileMap_CascadeRewardTop = new AnimatingTileMap(pulse, pulse, 0, 0, pulse.GetNumFrames() - 1, 16f);
			
			pulse = GetPhantomTileMap(CreateStringArray("AnimationFreePlayLarge_", 17));
			this.pAnimTileMap_CascadeRewardLarge = new AnimatingTileMap(pulse, pulse, 0, 0, pulse.GetNumFrames() - 1, 16f);
			
			pulse = GetPhantomTileMap(CreateStringArray("AnimationFreePlay_", 17));
			this.pAnimTileMap_CascadeRewardSmall = new AnimatingTileMap(pulse, pulse, 0, 0, pulse.GetNumFrames() - 1, 16f);
			
			//big win animations
			reveal = GetPhantomTileMap(CreateStringArray("BigWinMeter_", 4));
			// Frames 01 to 04 of the BigWinMeter_ run.
			this.pAnimTileMap_BigWinMeterReveal = new AnimatingTileMap(reveal, reveal, 0, 0, reveal.GetNumFrames() - 1, 16f);
			
			pulse = GetPhantomTileMap(CreateStringArray("BigWinMeter_", 17, 5));
			// Frames 05 to 17. This is the only AnimatingTileMap here that takes the extra
			// trailing true argument.
			this.pAnimTileMap_BigWinMeterPulse = new AnimatingTileMap(pulse, pulse, 0, 0, pulse.GetNumFrames() - 1, 16f, true);
			
			exit = GetPhantomTileMap(CreateStringArray("BigWinMeter_", 22, 18));
			// Frames 18 to 22, five frames, starting right after the pulse range, so the three
			// ranges cover 01 to 22 without overlap.
			this.pAnimTileMap_BigWinMeterExit = new AnimatingTileMap(exit, exit, 0, 0, exit.GetNumFrames() - 1, 16f);
			
			this.pTexture_BigWinText = GetPhantomTextureFromJSON("BigWinText");
			
			//buttons
			this.pTexture_ChartNext[0] = GetPhantomTextureFromJSON("NextButton");
			// The name must match the sheet entry as it is spelled, PerviousButton.
			this.pTexture_ChartPrevious[0] = GetPhantomTextureFromJSON("PerviousButton");
			this.pTexture_ChartReturn[0] = GetPhantomTextureFromJSON("ReturnButton");
			
			//congrats screen
			this.pTexture_TallyBox = GetPhantomTextureFromJSON("TallyScreen");
			
			this.pTexture_CreditsAwarded = GetPhantomTextureFromJSON("CreditsAwardedText");
			this.pTexture_FreePlaysAnd = GetPhantomTextureFromJSON("FreePlaysAndText");
			this.pTexture_FreePlays = GetPhantomTextureFromJSON("FreePlayText");
			this.pTexture_Awarded = GetPhantomTextureFromJSON("AwardedText");
			this.pTexture_SurpriseBonus = GetPhantomTextureFromJSON("SurpriseBonusText");
			this.pTexture_Congratulations = GetPhantomTextureFromJSON("CongratulationsText");
			
			//econ meters
			this.pTexture_WinMeter = GetPhantomTextureFromJSON("Win");
			this.pTexture_CashMeter = GetPhantomTextureFromJSON("CashMeter");
			this.pTexture_TotalBet = GetPhantomTextureFromJSON("TotalBetMeter");
			this.pTexture_UnderMeter = GetPhantomTextureFromJSON("UnderMeter");
			this.pTexture_FSPlaysLeft = GetPhantomTextureFromJSON("PlaysLeftMeter");
			
			//bonus help btn
			this.pTexture_HelpButton[0] = GetPhantomTextureFromJSON("HelpButton");
			
			//samples
			this.pSample_Bangup = GetPhantomSample("SND_HUMMURABI_BONUS_BANGUP REV");
			this.pSample_BangupStinger = GetPhantomSample("SND_HUMMURABI_BONUS_BANGUP_END");
			
			this.pSample_WildTransitions[2] = GetPhantomSample("SND_HUMMURABI_WILD_ANIM_SARANGI_1");
			this.pSample_WildTransitions[1] = GetPhantomSample("SND_HUMMURABI_WILD_ANIM_SARANGI_2");
			this.pSample_WildTransitions[0] = GetPhantomSample("SND_HUMMURABI_WILD_ANIM_SARANGI_3");
			
			this.pSample_3rdCascade = GetPhantomSample("SND_HUMMURABI_3RD_TRIGGER_RAMPUP_FLUTE");
			this.pSample_4thCascade = GetPhantomSample("SND_CLONES_4TH_TRIGGER2");
			
			this.pSample_Next[0] = GetPhantomSample("SND_HUMMURABI_FORWARD");
			this.pSample_Previous[0] = GetPhantomSample("SND_HUMMURABI_BACK");
			this.pSample_Return[0] = GetPhantomSample("SND_HUMMURABI_EXIT");
			
			this.pSample_Enter = GetPhantomSample("SND_SITAR_HARP_3");
			
			this.pSample_ReelDrops[0] = GetPhantomSample("SND_TANG_REELDROP_1");
			this.pSample_ReelDrops[1] = GetPhantomSample("SND_TANG_REELDROP_2");
			this.pSample_ReelDrops[2] = GetPhantomSample("SND_TANG_REELDROP_3");
			this.pSample_ReelDrops[3] = GetPhantomSample("SND_TANG_REELDROP_4");
			this.pSample_ReelDrops[4] = GetPhantomSample("SND_TANG_REELDROP_5");
			this.pSample_ReelDrops[5] = GetPhantomSample("SND_TANG_REELDROP_6");
			this.pSample_ReelDrops[6] = GetPhantomSample("SND_TANG_REELDROP_7");
			this.pSample_ReelDrops[7] = GetPhantomSample("SND_TANG_REELDROP_8");
			this.pSample_ReelDrops[8] = GetPhantomSample("SND_TANG_REELDROP_9");
			this.pSample_ReelDrops[9] = GetPhantomSample("SND_TANG_REELDROP_10");
			this.pSample_ReelDrops[10] = GetPhantomSample("SND_TANG_REELDROP_11");
			this.pSample_ReelDrops[11] = GetPhantomSample("SND_TANG_REELDROP_12");
			this.pSample_ReelDrops[12] = GetPhantomSample("SND_TANG_REELDROP_13");
			
			this.pSample_SymbolsEnd[0] = GetPhantomSample("SND_BONUS_SYMBOL_ANIM_END_1");
			this.pSample_SymbolsEnd[1] = GetPhantomSample("SND_BONUS_SYMBOL_ANIM_END_2");
			this.pSample_SymbolsEnd[2] = GetPhantomSample("SND_BONUS_SYMBOL_ANIM_END_3");
			this.pSample_SymbolsEnd[3] = GetPhantomSample("SND_BONUS_SYMBOL_ANIM_END_4");
			this.pSample_SymbolsEnd[4] = GetPhantomSample("SND_BONUS_SYMBOL_ANIM_END_5");
			
			this.pSample_SymbolsRandomEnd[0] = GetPhantomSample("SND_TANG_TRANSPORTER2");
			this.pSample_SymbolsRandomEnd[1] = GetPhantomSample("SND_TANG_TRANSPORTER2b");
			this.pSample_SymbolsRandomEnd[2] = GetPhantomSample("SND_TANG_TRANSPORTER2c");
			// The soft end clip is a field of its own, apart from the three clips in
			// pSample_SymbolsRandomEnd.
			this.pSample_SymbolsEndSoft = GetPhantomSample("SND_TANG_TRIGGER_SOFTER");
			
			this.pSample_SpinMusic = GetPhantomSample("SND_HUMMURABI_BONUS_TRIGGER_MUSIC");
			this.pSample_BigWin = GetPhantomSample("SND_HUMMURABI_BONUS_TRIGGER_MUSIC");
			this.pSample_FSMusic = GetPhantomSample("SND_HUMMURABI_BONUS_MUSIC REV");
			
			this.pSample_Intro = GetPhantomSample("SND_H_SLOT_INTRO");
			this.pSample_Tally = GetPhantomSample("SND_SymbolTransition");
			this.pSample_Retrigger = GetPhantomSample("SND_CLONES_RETRIGGER");
			
			//particles
			this.pParticle_BigWin = GetNewParticleSystem("Gems");
			
			//fonts
			this.pFont_Bonus = GetPhantomFont("Font1", "BonusFont_");
			// All four fonts come from the Font1 sheet and differ only in the name passed as the
			// second argument.
			this.pFont_Meter = GetPhantomFont("Font1", "MeterFont");
			this.pFont_Tally = GetPhantomFont("Font1", "TallyFont");
			this.pFont_BigWinMeter = GetPhantomFont("Font1", "BinWinTallyFont_");
			
			//loaders
			this.mathLoader_Ham = GetMathLoader("Hammurabi94");
			// Both names match the two AssetType.Text entries registered at the end of
			// InitAssetConfigs.
			this.coordLoader_Ham = GetCoordLoader("Hammurabi");
		}
	}
}
