/*
 * Gathers the textures, tile maps, fonts, sounds, particle systems, coordinate files and math data
 * of a creature-collection slot game into public fields that other code reads. InitAssetConfigs
 * lists the game's files in one AssetConfig named "CreatureCollection.unity3d" and appends it to
 * assetConfigs after the base registration. InitializeAssets then calls the getters on this object
 * with the same names and stores what they return. The two methods are tied together by these
 * string names, so a file added to one must be added to the other under an identical name. Arrays
 * grouped by creature share one order: chameleon, warthog, bear, lion, followed by a trigger entry
 * where there is a fifth slot.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.CreatureCollection
{
    /// <summary>
    /// CreatureCollectionAssetMap
    /// </summary>
    public class CreatureCollectionAssetMap : AssetMap
    {
        /// <summary>
        /// pTexture_PayglassPage1
        /// </summary>
        public PhantomTexture pTexture_PayglassPage1;
        /// <summary>
        /// pTexture_PayglassPage2
        /// </summary>
        public PhantomTexture pTexture_PayglassPage2;
        /// <summary>
        /// pTexture_PayglassPage3
        /// </summary>
        public PhantomTexture pTexture_PayglassPage3;
        /// <summary>
        /// pTexture_PayglassPage4
        /// </summary>
        public PhantomTexture pTexture_PayglassPage4;
        /// <summary>
        /// pTexture_PayglassPage5
        /// </summary>
        public PhantomTexture pTexture_PayglassPage5;
        /// <summary>
        /// pTexture_PaychartNavigation_Dash
        /// </summary>
        public PhantomTexture pTexture_PaychartNavigation_Dash;
        /// <summary>
        /// pTexture_BaseReelPlate
        /// </summary>
        public PhantomTexture pTexture_BaseReelPlate;
        /// <summary>
        /// pTexture_FSReelPlate
        /// </summary>
        public PhantomTexture pTexture_FSReelPlate;
        /// <summary>
        /// pTexture_FSLionReelPlate
        /// </summary>
        public PhantomTexture pTexture_FSLionReelPlate;
        /// <summary>
        /// pTexture_BaseReelFrame
        /// </summary>
        public PhantomTexture pTexture_BaseReelFrame;
        /// <summary>
        /// pTexture_FSReelFrame
        /// </summary>
        public PhantomTexture pTexture_FSReelFrame;
        /// <summary>
        /// pTexture_DashLeft
        /// </summary>
        public PhantomTexture pTexture_DashLeft;
        /// <summary>
        /// pTexture_DashRight
        /// </summary>
        public PhantomTexture pTexture_DashRight;
        /// <summary>
        /// pTexture_FreeDashLeft
        /// </summary>
        public PhantomTexture pTexture_FreeDashLeft;
        /// <summary>
        /// pTexture_FreeDashRight
        /// </summary>
        public PhantomTexture pTexture_FreeDashRight;
        /// <summary>
        /// pTexture_CreditsTag
        /// </summary>
        public PhantomTexture pTexture_CreditsTag;
        /// <summary>
        /// pTexture_CashTag
        /// </summary>
        public PhantomTexture pTexture_CashTag;
        /// <summary>
        /// pTexture_SurpriseHelp
        /// </summary>
        public PhantomTexture pTexture_SurpriseHelp;
        /// <summary>
        /// pTexture_NoLionBonusIntro
        /// </summary>
        public PhantomTexture pTexture_NoLionBonusIntro;
        /// <summary>
        /// pTexture_LionBonusIntro
        /// </summary>
        public PhantomTexture pTexture_LionBonusIntro;
        /// <summary>
        /// pTexture_BonusTally
        /// </summary>
        public PhantomTexture pTexture_BonusTally;
        /// <summary>
        /// pTexture_FullReelWild
        /// </summary>
        public PhantomTexture pTexture_FullReelWild;
        /// <summary>
        /// pTexture_ChangeBetWarningPopup
        /// </summary>
        public PhantomTexture pTexture_ChangeBetWarningPopup;
        /// <summary>
        /// pPart_LionArrival
        /// </summary>
        public NewPhantomParticleSystem pPart_LionArrival;
        /// <summary>
        /// pParticles_CreatureIconAnims
        /// </summary>
        public NewPhantomParticleSystem[] pParticles_CreatureIconAnims;
        /// <summary>
        /// pParticles_CreatureReelAnims
        /// </summary>
        public NewPhantomParticleSystem[] pParticles_CreatureReelAnims;
        /// <summary>
        /// pParticles_CreatureEffects
        /// </summary>
        public NewPhantomParticleSystem[] pParticles_CreatureEffects;
        /// <summary>
        /// pTilemap_MainStaticSymbols
        /// </summary>
        public PhantomTileMap pTilemap_MainStaticSymbols;
        /// <summary>
        /// pTilemap_Symbol_Wild
        /// </summary>
        public PhantomTileMap pTilemap_Symbol_Wild;
        /// <summary>
        /// pTilemap_Symbol_Bonus
        /// </summary>
        public PhantomTileMap pTilemap_Symbol_Bonus;
        /// <summary>
        /// pTilemap_CreatureCollectionAnim
        /// </summary>
        public PhantomTileMap pTilemap_CreatureCollectionAnim;
        /// <summary>
        /// pTilemap_CreatureWildAnim
        /// </summary>
        public PhantomTileMap pTilemap_CreatureWildAnim;
        /// <summary>
        /// pTilemap_TwoTallWildPay
        /// </summary>
        public PhantomTileMap pTilemap_TwoTallWildPay;
        /// <summary>
        /// pTilemap_BonusLanding
        /// </summary>
        public PhantomTileMap pTilemap_BonusLanding;
        /// <summary>
        /// pTilemap_CreatureCollected
        /// </summary>
        public PhantomTileMap pTilemap_CreatureCollected;
        /// <summary>
        /// pTilemap_ChameleonAbilityAnim
        /// </summary>
        public PhantomTileMap pTilemap_ChameleonAbilityAnim;
        /// <summary>
        /// pTilemap_WarthogAbilityAnim
        /// </summary>
        public PhantomTileMap pTilemap_WarthogAbilityAnim;
        /// <summary>
        /// pTilemap_BearAbilityAnim
        /// </summary>
        public PhantomTileMap pTilemap_BearAbilityAnim;
        /// <summary>
        /// pTilemap_FourTallWild
        /// </summary>
        public PhantomTileMap pTilemap_FourTallWild;
        /// <summary>
        /// pTilemap_LionEyeFlash
        /// </summary>
        public PhantomTileMap pTilemap_LionEyeFlash;
        /// <summary>
        /// pAnimTilemap_Main
        /// </summary>
        public AnimatingTileMap[] pAnimTilemap_Main;
        /// <summary>
        /// pFont_Template
        /// </summary>
        public PhantomFont pFont_Template;
        /// <summary>
        /// pFont_Tally
        /// </summary>
        public PhantomFont pFont_Tally;
        /// <summary>
        /// pFont_SpinsRemaining
        /// </summary>
        public PhantomFont pFont_SpinsRemaining;
        /// <summary>
        /// pFont_WinAmount
        /// </summary>
        public PhantomFont pFont_WinAmount;
        /// <summary>
        /// pFont_FreeSpinsCash
        /// </summary>
        public PhantomFont pFont_FreeSpinsCash;
        /// <summary>
        /// mathLoader_CCSlotGame
        /// </summary>
        public MathLoader mathLoader_CCSlotGame;
        /// <summary>
        /// pSample_Symbol_Wild
        /// </summary>
        public PhantomSample pSample_Symbol_Wild;
        /// <summary>
        /// pSample_StoryboardMusic
        /// </summary>
        public PhantomSample pSample_StoryboardMusic;
        /// <summary>
        /// pSample_StoryboardAmbient
        /// </summary>
        public PhantomSample pSample_StoryboardAmbient;
        /// <summary>
        /// pSample_FreeSpinsMusic
        /// </summary>
        public PhantomSample pSample_FreeSpinsMusic;
        /// <summary>
        /// pSample_FreeSpinsCounter
        /// </summary>
        public PhantomSample pSample_FreeSpinsCounter;
        /// <summary>
        /// pSample_FreeSpinsStinger
        /// </summary>
        public PhantomSample pSample_FreeSpinsStinger;
        /// <summary>
        /// pSample_MicroPay
        /// </summary>
        public PhantomSample pSample_MicroPay;
        /// <summary>
        /// pSample_SmallJackLoop
        /// </summary>
        public PhantomSample pSample_SmallJackLoop;
        /// <summary>
        /// pSample_SmallJackStinger
        /// </summary>
        public PhantomSample pSample_SmallJackStinger;
        /// <summary>
        /// pSample_LargeJackLoop
        /// </summary>
        public PhantomSample pSample_LargeJackLoop;
        /// <summary>
        /// pSample_LargeJackStinger
        /// </summary>
        public PhantomSample pSample_LargeJackStinger;
        /// <summary>
        /// pSample_CreatureStoryboards
        /// </summary>
        public PhantomSample[] pSample_CreatureStoryboards;
        /// <summary>
        /// pSample_TwoTallLandingSounds
        /// </summary>
        public PhantomSample[] pSample_TwoTallLandingSounds;
        /// <summary>
        /// pSample_CollectionSound
        /// </summary>
        public PhantomSample pSample_CollectionSound;
        /// <summary>
        /// pSample_LionArrival
        /// </summary>
        public PhantomSample pSample_LionArrival;
        /// <summary>
        /// pSample_SurpriseHelp
        /// </summary>
        public PhantomSample pSample_SurpriseHelp;
        /// <summary>
        /// pSample_BonusActivated
        /// </summary>
        public PhantomSample pSample_BonusActivated;
        /// <summary>
        /// pSample_BonusCounterLoop
        /// </summary>
        public PhantomSample pSample_BonusCounterLoop;
        /// <summary>
        /// pSample_BonusIntro
        /// </summary>
        public PhantomSample pSample_BonusIntro;
        /// <summary>
        /// pSample_BonusOutro
        /// </summary>
        public PhantomSample pSample_BonusOutro;
        /// <summary>
        /// pSample_BonusTransitionIn
        /// </summary>
        public PhantomSample pSample_BonusTransitionIn;
        /// <summary>
        /// pSample_BonusTransitionOut
        /// </summary>
        public PhantomSample pSample_BonusTransitionOut;
        /// <summary>
        /// pSample_Intro
        /// </summary>
        public PhantomSample pSample_Intro;
        /// <summary>
        /// pSample_ChameleonActivate
        /// </summary>
        public PhantomSample pSample_ChameleonActivate;
        /// <summary>
        /// pSample_BearActivate
        /// </summary>
        public PhantomSample pSample_BearActivate;
        /// <summary>
        /// pSample_WarthogActivate
        /// </summary>
        public PhantomSample pSample_WarthogActivate;
        /// <summary>
        /// pSample_LionActivate
        /// </summary>
        public PhantomSample pSample_LionActivate;
        /// <summary>
        /// pSample_ChameleonParticles
        /// </summary>
        public PhantomSample pSample_ChameleonParticles;
        /// <summary>
        /// pSample_BearParticles
        /// </summary>
        public PhantomSample pSample_BearParticles;
        /// <summary>
        /// pSample_WarthogParticles
        /// </summary>
        public PhantomSample pSample_WarthogParticles;
        /// <summary>
        /// pSample_LionParticles
        /// </summary>
        public PhantomSample pSample_LionParticles;
        /// <summary>
        /// pTexture_PaychartNavigation_Previous
        /// </summary>
        public PhantomTexture[] pTexture_PaychartNavigation_Previous = new PhantomTexture[4];
        /// <summary>
        /// pTexture_PaychartNavigation_ReturnToGame
        /// </summary>
        public PhantomTexture[] pTexture_PaychartNavigation_ReturnToGame = new PhantomTexture[4];
        /// <summary>
        /// pTexture_PaychartNavigation_Next
        /// </summary>
        public PhantomTexture[] pTexture_PaychartNavigation_Next = new PhantomTexture[4];
        /// <summary>
        /// pSample_PaychartNavigation_Previous
        /// </summary>
        public PhantomSample[] pSample_PaychartNavigation_Previous = new PhantomSample[3];
        /// <summary>
        /// pSample_PaychartNavigation_ReturnToGame
        /// </summary>
        public PhantomSample[] pSample_PaychartNavigation_ReturnToGame = new PhantomSample[3];
        /// <summary>
        /// pSample_PaychartNavigation_Next
        /// </summary>
        public PhantomSample[] pSample_PaychartNavigation_Next = new PhantomSample[3];
        /// <summary>
        /// pTexture_DashButton_Spin
        /// </summary>
        public PhantomTexture[] pTexture_DashButton_Spin = new PhantomTexture[4];
        /// <summary>
        /// pTexture_FSDashButton_Spin
        /// </summary>
        public PhantomTexture[] pTexture_FSDashButton_Spin = new PhantomTexture[4];
        /// <summary>
        /// pTexture_DashButton_PaysHelp
        /// </summary>
        public PhantomTexture[] pTexture_DashButton_PaysHelp = new PhantomTexture[4];
        /// <summary>
        /// pTexture_DashButton_CashOut
        /// </summary>
        public PhantomTexture[] pTexture_DashButton_CashOut = new PhantomTexture[4];
        /// <summary>
        /// pTexture_DashButton_BetIncrease
        /// </summary>
        public PhantomTexture[] pTexture_DashButton_BetIncrease = new PhantomTexture[4];
        /// <summary>
        /// pTexture_DashButton_BetDecrease
        /// </summary>
        public PhantomTexture[] pTexture_DashButton_BetDecrease = new PhantomTexture[4];
        /// <summary>
        /// pTexture_AnimalHighlightDark
        /// </summary>
        public PhantomTexture[] pTexture_AnimalHighlightDark = new PhantomTexture[4];
        /// <summary>
        /// pTexture_AnimalHighlightLight
        /// </summary>
        public PhantomTexture[] pTexture_AnimalHighlightLight = new PhantomTexture[4];
        /// <summary>
        /// pTexture_AnimalFSHighlight
        /// </summary>
        public PhantomTexture[] pTexture_AnimalFSHighlight = new PhantomTexture[3];
        /// <summary>
        /// pTexture_AnimalOutro
        /// </summary>
        public PhantomTexture[] pTexture_AnimalOutro = new PhantomTexture[4];
        /// <summary>
        /// pTextures_ChangeBetWarning_ChangeButtons
        /// </summary>
        public PhantomTexture[] pTextures_ChangeBetWarning_ChangeButtons = new PhantomTexture[4];
        /// <summary>
        /// pTextures_ChangeBetWarning_DoNotChangeButtons
        /// </summary>
        public PhantomTexture[] pTextures_ChangeBetWarning_DoNotChangeButtons = new PhantomTexture[4];
        /// <summary>
        /// loader_Payglass
        /// </summary>
        public CoordLoader loader_Payglass = new CoordLoader();
        /// <summary>
        /// loader_CC
        /// </summary>
        public CoordLoader loader_CC = new CoordLoader();
        /// <summary>
        /// loader_FS
        /// </summary>
        public CoordLoader loader_FS = new CoordLoader();
        /// <summary>
        /// loader_FSIntro
        /// </summary>
        public CoordLoader loader_FSIntro = new CoordLoader();
        /// <summary>
        /// loader_FSTally
        /// </summary>
        public CoordLoader loader_FSTally = new CoordLoader();
        /// <summary>
        /// pTilemap_TwoTallLanding
        /// </summary>
        public PhantomTileMap[] pTilemap_TwoTallLanding = new PhantomTileMap[5];
        /// <summary>
        /// pSamples_SmallPays
        /// </summary>
        public PhantomSample[] pSamples_SmallPays = new PhantomSample[3];
        /// <summary>
        /// pSamples_CounterLoops
        /// </summary>
        public PhantomSample[] pSamples_CounterLoops = new PhantomSample[3];
        /// <summary>
        /// pSamples_Stingers
        /// </summary>
        public PhantomSample[] pSamples_Stingers = new PhantomSample[1];
        /// <summary>
        /// pSamples_BonusTrigs
        /// </summary>
        public PhantomSample[] pSamples_BonusTrigs = new PhantomSample[3];

        /// <summary>
        /// CreatureCollectionAssetMap
        /// </summary>
        /// <param name="atlas">atlas</param>
        public CreatureCollectionAssetMap(Atlas atlas) : base((ILoader)atlas)
        {
        }

        /// <summary>
        /// AddTextFileToAssetConfig
        /// </summary>
        /// <param name="config">config</param>
        /// <param name="sFileName">sFileName</param>
        private void AddTextFileToAssetConfig(AssetConfig config, string sFileName)
        {
            // Each caller in this class passes the name of a coordinate file, so all of them are
            // registered as plain text. The name given here is the one GetCoordLoader asks for
            // later; for example "Payglass_Coords" becomes loader_Payglass.
            config.AddFileToLoad(new AssetData(sFileName, AssetType.Text));
        }

        /// <summary>
        /// InitAssetConfigs
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Runs the base registration first, so the config built below is appended after
            // anything the base class adds to assetConfigs rather than taking its place.
            base.InitAssetConfigs();
            int index;
            // A local config that collects this game's files under one bundle name. It is
            // discarded unless it is added to assetConfigs at the end of this method, so any new
            // entry belongs before that Add.
            AssetConfig config = new AssetConfig("CreatureCollection.unity3d");
            // These five text files are the coordinate sources that InitializeAssets opens with
            // GetCoordLoader. In this same order they become loader_Payglass, loader_CC,
            // loader_FS, loader_FSIntro and loader_FSTally. Renaming one here without renaming it
            // there leaves the matching loader request with no registered file of that name.
            this.AddTextFileToAssetConfig(config, "Payglass_Coords");
            this.AddTextFileToAssetConfig(config, "CreatureCollectionCoordSEPS");
            this.AddTextFileToAssetConfig(config, "CreatureFreeSpinsCoords");
            this.AddTextFileToAssetConfig(config, "IntroforCreatures");
            this.AddTextFileToAssetConfig(config, "OutroTallyScreenCoordSeps");
            // The counter starts at 1 because the parts are numbered from 1. With the <= 19 test,
            // the loop adds exactly 19 JSON entries.
            index = 1;

            // Names are built without padding: index 1 gives
            // "CreatureCollection_AlphaAssets_FINAL1" and index 19 gives
            // "CreatureCollection_AlphaAssets_FINAL19". Unlike the text, audio and particle
            // entries, these parts are never requested by their own names below. The texture and
            // tile paths requested there, such as "BaseGame_ASSETS/Symbols_ASSETS/A_Symbol",
            // differ from every registered name.
            while (index <= 19)
            {
                config.AddFileToLoad(new JsonAssetData("CreatureCollection_AlphaAssets_FINAL" + index.ToString()));
                index++;
            }

            // Two more JSON parts with fixed names, added outside any loop.
            config.AddFileToLoad(new JsonAssetData("Creature_NonAlphaAssets_FINAL1"));
            config.AddFileToLoad(new JsonAssetData("Creature_NonAlphaAssets_FINAL2"));
            // Registered as text in the same way AddTextFileToAssetConfig would do it. The name
            // must match the GetMathLoader request that fills mathLoader_CCSlotGame.
            config.AddFileToLoad(new AssetData("CreatureCollectionMathData", AssetType.Text));
            // Resets the shared counter. Like the alpha parts, the background parts are numbered
            // from 1.
            index = 1;

            // Adds 12 entries, "Standard_Backgrounds_FINAL1" through
            // "Standard_Backgrounds_FINAL12", again without padding.
            while (index <= 12)
            {
                config.AddFileToLoad(new JsonAssetData("Standard_Backgrounds_FINAL" + index.ToString()));
                index++;
            }

            // This is the only JSON part that is later requested by its own name. All five
            // GetPhantomFont calls pass "Creature_GameFonts_Final", each with a different folder
            // prefix inside it.
            config.AddFileToLoad(new JsonAssetData("Creature_GameFonts_Final"));
            // Each wrapped entry carries the type NewPhantomParticleSystem and is fetched under
            // the same name through GetNewParticleSystem. The order here differs from the arrays
            // built later, which look each system up by name. For example, BearIcon_Effect is
            // registered before ChameleonIcon_Effect but ends up at index 2 of
            // pParticles_CreatureIconAnims.
            config.AddFileToLoad(new WrappedAssetData("LionAddedToThisReel_Attr", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("BearIcon_Effect", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("ChameleonIcon_Effect", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("WarthogIcon_Effect", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("LionIcon_Effect", typeof(NewPhantomParticleSystem)));
            // These four rim reactions feed pParticles_CreatureReelAnims. In that array Polar
            // comes before Lion, the reverse of the order here.
            config.AddFileToLoad(new WrappedAssetData("FreeGame_Cham_RimReaction", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("FreeGame_Hog_RimReaction", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("FreeGame_Lion_RimReaction", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("FreeGame_Polar_RimReaction", typeof(NewPhantomParticleSystem)));
            // These three feed pParticles_CreatureEffects, which has no lion entry.
            config.AddFileToLoad(new WrappedAssetData("FreeGame_Cham_SymAttr", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("FreeGame_Hog_SymAttr", typeof(NewPhantomParticleSystem)));
            config.AddFileToLoad(new WrappedAssetData("FreeGame_Polar_FullReel", typeof(NewPhantomParticleSystem)));
            // For this first group of audio entries, the two strings are equal. From
            // pSample_BonusActivated on they differ, and there InitializeAssets asks for the first
            // string.
            config.AddFileToLoad(new AssetData("CCWild", "CCWild", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCBaseStoryboard", "CCBaseStoryboard", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCAmbStoryboard", "CCAmbStoryboard", AssetType.Audio));
            // CCStinger ends up as the single element of pSamples_Stingers rather than in a field
            // of its own.
            config.AddFileToLoad(new AssetData("CCStinger", "CCStinger", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCSmallJackStinger", "CCSmallJackStinger", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCSmallJackLoop", "CCSmallJackLoop", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCMicroPay", "CCMicroPay", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCLargeJackStinger", "CCLargeJackStinger", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCLargeJackLoop", "CCLargeJackLoop", AssetType.Audio));
            // CC5thReelTrigger becomes index 4 of pSample_TwoTallLandingSounds, after the four
            // creature symbol sounds registered below it.
            config.AddFileToLoad(new AssetData("CC5thReelTrigger", "CC5thReelTrigger", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCBearStoryboard", "CCBearStoryboard", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCBearSymbol", "CCBearSymbol", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCChameleonStoryboard", "CCChameleonStoryboard", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCChamSymbol", "CCChamSymbol", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCLionStoryboard", "CCLionStoryboard", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCLionSymbol", "CCLionSymbol", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCWarthogStoryboard", "CCWarthogStoryboard", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCWarthogSymbol", "CCWarthogSymbol", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCLionAddedToReel4", "CCLionAddedToReel4", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCCollectedTurningWild", "CCCollectedTurningWild", AssetType.Audio));
            config.AddFileToLoad(new AssetData("CCSurpriseHelp", "CCSurpriseHelp", AssetType.Audio));
            // Loaded later into pSample_FreeSpinsStinger.
            config.AddFileToLoad(new AssetData("CCBonusCounterloopStinger", "CCBonusCounterloopStinger", AssetType.Audio));
            // From here on, the first string is a key in the pSample_ style and the second is a
            // different name: "pSample_BonusActivated" pairs with "CCBonus". InitializeAssets
            // requests the first string in every one of these cases, for example
            // GetPhantomSample("pSample_BonusActivated"). That is therefore the name that must
            // stay in step between the two methods.
            config.AddFileToLoad(new AssetData("pSample_BonusActivated", "CCBonus", AssetType.Audio));
            config.AddFileToLoad(new AssetData("pSample_BonusCounterLoop", "CCBonusCounterloop", AssetType.Audio));
            config.AddFileToLoad(new AssetData("pSample_BonusIntro", "CCBonusIntro", AssetType.Audio));
            // Fetched below under this key into pSample_FreeSpinsMusic. No field is named after
            // the key itself, unlike the other pSample_ keys.
            config.AddFileToLoad(new AssetData("pSample_BonusMusic", "CCBonusMusic", AssetType.Audio));
            config.AddFileToLoad(new AssetData("pSample_BonusOutro", "CCBonusOutro", AssetType.Audio));
            config.AddFileToLoad(new AssetData("pSample_BonusTransitionIn", "CCBonusTransitionIn", AssetType.Audio));
            config.AddFileToLoad(new AssetData("pSample_BonusTransitionOut", "CCBonusTransitionOut", AssetType.Audio));
            config.AddFileToLoad(new AssetData("pSample_Intro", "CCIntro", AssetType.Audio));
            // The activate keys pair with the CCPopUp files, and the particle keys that follow
            // pair with the CCPowers files. Each key equals the name of the field it is loaded
            // into.
            config.AddFileToLoad(new AssetData("pSample_ChameleonActivate", "CCPopUpChameleon", AssetType.Audio));
            config.AddFileToLoad(new AssetData("pSample_BearActivate", "CCPopUpBear", AssetType.Audio));
            config.AddFileToLoad(new AssetData("pSample_WarthogActivate", "CCPopUpWarthog", AssetType.Audio));
            config.AddFileToLoad(new AssetData("pSample_LionActivate", "CCPopUpLion", AssetType.Audio));
            config.AddFileToLoad(new AssetData("pSample_ChameleonParticles", "CCPowersChameleon", AssetType.Audio));
            config.AddFileToLoad(new AssetData("pSample_BearParticles", "CCPowersBear", AssetType.Audio));
            config.AddFileToLoad(new AssetData("pSample_WarthogParticles", "CCPowersWarthog", AssetType.Audio));
            config.AddFileToLoad(new AssetData("pSample_LionParticles", "CCPowersLion", AssetType.Audio));
            // Resets the counter to 0 for a three-pass loop. Names use index + 1, so the numbering
            // runs from 1 to 3.
            index = 0;

            // Each pass registers three audio files, nine in all: pass 0 adds CCSmallPay1,
            // CCCounterLoop1 and CCBonusTrig1, and pass 2 adds the three ending in 3.
            // InitializeAssets rebuilds the same names with the same index + 1 rule into
            // pSamples_SmallPays, pSamples_CounterLoops and pSamples_BonusTrigs. Each of those
            // arrays has 3 slots.
            while (index < 3)
            {
                // For these loop entries both strings are the same built name, as in the first
                // audio group.
                config.AddFileToLoad(new AssetData("CCSmallPay" + (index + 1).ToString(), "CCSmallPay" + (index + 1).ToString(), AssetType.Audio));
                config.AddFileToLoad(new AssetData("CCCounterLoop" + (index + 1).ToString(), "CCCounterLoop" + (index + 1).ToString(), AssetType.Audio));
                config.AddFileToLoad(new AssetData("CCBonusTrig" + (index + 1).ToString(), "CCBonusTrig" + (index + 1).ToString(), AssetType.Audio));
                index++;
            }

            // Without this call the local config is dropped when the method returns, and none of
            // the entries above are registered.
            this.assetConfigs.Add(config);
        }

        /// <summary>
        /// InitializeAssets
        /// </summary>
        protected override void InitializeAssets()
        {
            // symbolFrame counts the symbol animation loops and the later audio loop, while frame
            // counts the earlier animation loops. Both are reused across several loops and reset
            // before each one.
            int symbolFrame;
            int frame = 0;
            // Each frame list below follows one pattern. An array of asset paths gets a two-digit
            // suffix from frame.ToString("00"), and the whole array is then passed to
            // GetPhantomTileMap. Here 16 frames give the suffixes 00 to 15; for example, frame 3
            // yields "CreatureCollectionAnimPROTO.03".
            string[] collectionAnimFrames = new string[16];
            frame = 0;

            // The loop is bounded by the array length, so resizing the array is enough to change
            // the frame count. ToString("00") pads only up to two digits, so a frame numbered 100
            // would get a three-digit suffix.
            while (frame < collectionAnimFrames.Length)
            {
                collectionAnimFrames[frame] = "BaseGame_ASSETS/CreatureCollectionAnimPROTO/CreatureCollectionAnimPROTO." + frame.ToString("00");
                frame++;
            }

            this.pTilemap_CreatureCollectionAnim = this.GetPhantomTileMap(collectionAnimFrames);
            // Six overlay frames, WILDOverlay.00 to WILDOverlay.05.
            string[] wildOverlayFrames = new string[6];
            frame = 0;

            while (frame < wildOverlayFrames.Length)
            {
                wildOverlayFrames[frame] = "BaseGame_ASSETS/Symbols_ASSETS/WildOverlay/WILDOverlay." + frame.ToString("00");
                frame++;
            }

            this.pTilemap_CreatureWildAnim = this.GetPhantomTileMap(wildOverlayFrames);
            // The three free-game ability animations each have 16 frames and differ only in folder
            // and file stem. The bear one uses the PolarBearAbility stem.
            string[] chameleonAbilityFrames = new string[16];
            frame = 0;

            while (frame < chameleonAbilityFrames.Length)
            {
                chameleonAbilityFrames[frame] = "FreeGame1_ASSETS/ChameleonAbility/ChameleonAbility." + frame.ToString("00");
                frame++;
            }

            this.pTilemap_ChameleonAbilityAnim = this.GetPhantomTileMap(chameleonAbilityFrames);
            string[] warthogAbilityFrames = new string[16];
            frame = 0;

            while (frame < warthogAbilityFrames.Length)
            {
                warthogAbilityFrames[frame] = "FreeGame1_ASSETS/WarthogAbility/WarthogAbility." + frame.ToString("00");
                frame++;
            }

            this.pTilemap_WarthogAbilityAnim = this.GetPhantomTileMap(warthogAbilityFrames);
            string[] bearAbilityFrames = new string[16];
            frame = 0;

            while (frame < bearAbilityFrames.Length)
            {
                bearAbilityFrames[frame] = "FreeGame1_ASSETS/PolarBearAbility/PolarBearAbility." + frame.ToString("00");
                frame++;
            }

            this.pTilemap_BearAbilityAnim = this.GetPhantomTileMap(bearAbilityFrames);
            // Unlike the other free-game animations, these frames sit directly in FreeGame1_ASSETS
            // with no subfolder, for example "FreeGame1_ASSETS/FullReelWildPROTOAnim.00".
            string[] fourTallWildFrames = new string[16];
            frame = 0;

            while (frame < fourTallWildFrames.Length)
            {
                fourTallWildFrames[frame] = "FreeGame1_ASSETS/FullReelWildPROTOAnim." + frame.ToString("00");
                frame++;
            }

            this.pTilemap_FourTallWild = this.GetPhantomTileMap(fourTallWildFrames);
            // Five frames, with suffixes 00 to 04.
            string[] lionEyeFrames = new string[5];
            frame = 0;

            while (frame < lionEyeFrames.Length)
            {
                lionEyeFrames[frame] = "FreeGame1_ASSETS/LionEyeGlow/LionEyeGlow." + frame.ToString("00");
                frame++;
            }

            this.pTilemap_LionEyeFlash = this.GetPhantomTileMap(lionEyeFrames);
            // One loop fills these five 16-frame lists. It is bounded by
            // chameleonLandingFrames.Length, so the other four must be at least as long, or the
            // loop throws IndexOutOfRangeException. The bear stem is "PolarBearLandingAnimation"
            // and the trigger stem is "TriggerSymTriggerAnim".
            string[] chameleonLandingFrames = new string[16];
            string[] warthogLandingFrames = new string[16];
            string[] bearLandingFrames = new string[16];
            string[] lionLandingFrames = new string[16];
            string[] triggerLandingFrames = new string[16];
            frame = 0;

            while (frame < chameleonLandingFrames.Length)
            {
                chameleonLandingFrames[frame] = "BaseGame_ASSETS/Symbols_ASSETS/ChameleonLandingAnim/ChameleonLandingAnim." + frame.ToString("00");
                warthogLandingFrames[frame] = "BaseGame_ASSETS/Symbols_ASSETS/WarthogLandingAnim/WarthogLandingAnim." + frame.ToString("00");
                bearLandingFrames[frame] = "BaseGame_ASSETS/Symbols_ASSETS/PolarBearLandingAnim/PolarBearLandingAnimation." + frame.ToString("00");
                lionLandingFrames[frame] = "BaseGame_ASSETS/Symbols_ASSETS/LionLandingAnim/LionLandingAnim." + frame.ToString("00");
                triggerLandingFrames[frame] = "BaseGame_ASSETS/Symbols_ASSETS/TriggerSymbolTriggerAnim/TriggerSymTriggerAnim." + frame.ToString("00");
                frame++;
            }

            // Slot order follows the creature order used across this class: 0 chameleon, 1
            // warthog, 2 bear, 3 lion, 4 trigger. pSample_TwoTallLandingSounds uses the same five
            // positions, so the two arrays line up by index.
            this.pTilemap_TwoTallLanding[0] = this.GetPhantomTileMap(chameleonLandingFrames);
            this.pTilemap_TwoTallLanding[1] = this.GetPhantomTileMap(warthogLandingFrames);
            this.pTilemap_TwoTallLanding[2] = this.GetPhantomTileMap(bearLandingFrames);
            this.pTilemap_TwoTallLanding[3] = this.GetPhantomTileMap(lionLandingFrames);
            this.pTilemap_TwoTallLanding[4] = this.GetPhantomTileMap(triggerLandingFrames);
            // Seven frames, and the file stem has an extra "._" before the number. Frame 0 gives
            // "WILD_OverlayPROTO._00", not "WILD_OverlayPROTO.00".
            string[] twoTallWildPayFrames = new string[7];
            frame = 0;

            while (frame < twoTallWildPayFrames.Length)
            {
                twoTallWildPayFrames[frame] = "BaseGame_ASSETS/WILD_OverlayPROTO/WILD_OverlayPROTO._" + frame.ToString("00");
                frame++;
            }

            this.pTilemap_TwoTallWildPay = this.GetPhantomTileMap(twoTallWildPayFrames);
            // Four single images rather than animation frames. They are in the chameleon, warthog,
            // bear, lion order, so a creature index selects the matching collected image.
            string[] collectedNames = new string[4]
            {
                "Feature1_ASSETS/ChameleonCollected",
                "Feature1_ASSETS/WarthogCollected",
                "Feature1_ASSETS/PolarBearCollected",
                "Feature1_ASSETS/LionCollected"
            };
            this.pTilemap_CreatureCollected = this.GetPhantomTileMap(collectedNames);
            // Tile positions matter here because pAnimTilemap_Main picks tiles by index. An entry
            // cannot be inserted or moved without updating those indices. Tile 0 is not used by
            // any static slot, because its slot uses an animated map instead.
            string[] staticSymbolNames = new string[24]
            {
                "BaseGame_ASSETS/Symbols_ASSETS/WILD_Symbol",
                "BaseGame_ASSETS/Symbols_ASSETS/A_Symbol",
                "BaseGame_ASSETS/Symbols_ASSETS/B_Symbol",
                "BaseGame_ASSETS/Symbols_ASSETS/C_Symbol",
                "BaseGame_ASSETS/Symbols_ASSETS/D_Symbol",
                "BaseGame_ASSETS/Symbols_ASSETS/E_Symbol",
                "BaseGame_ASSETS/Symbols_ASSETS/F_Symbol",
                "BaseGame_ASSETS/Symbols_ASSETS/G_Symbol",
                "BaseGame_ASSETS/Symbols_ASSETS/H_Symbol",
                "BaseGame_ASSETS/Symbols_ASSETS/I_Symbol",
                "BaseGame_ASSETS/Symbols_ASSETS/J_Symbol",
                "BaseGame_ASSETS/Symbols_ASSETS/SYM_Trigger_1",
                "BaseGame_ASSETS/Symbols_ASSETS/SYM_Trigger_2",
                "BaseGame_ASSETS/Symbols_ASSETS/SYM_Creature1_1",
                "BaseGame_ASSETS/Symbols_ASSETS/SYM_Creature1_2",
                "BaseGame_ASSETS/Symbols_ASSETS/SYM_Creature2_1",
                "BaseGame_ASSETS/Symbols_ASSETS/SYM_Creature2_2",
                "BaseGame_ASSETS/Symbols_ASSETS/SYM_Creature3_1",
                "BaseGame_ASSETS/Symbols_ASSETS/SYM_Creature3_2",
                "BaseGame_ASSETS/Symbols_ASSETS/SYM_Creature4_1",
                "BaseGame_ASSETS/Symbols_ASSETS/SYM_Creature4_2",
                "BaseGame_ASSETS/Symbols_ASSETS/Bonus_Symbol.00",
                "BaseGame_ASSETS/Symbols_ASSETS/WILD_Overlay1",
                "BaseGame_ASSETS/Symbols_ASSETS/WildOverlay2"
            };
            // 24 tiles, indices 0 to 23, in the array order above. pAnimTilemap_Main refers to
            // them by these indices.
            this.pTilemap_MainStaticSymbols = this.GetPhantomTileMap(staticSymbolNames);
            // Eight frames, 00 to 07. The wild entry of pAnimTilemap_Main passes 7, which equals
            // the last of these indices.
            string[] wildSymbolFrames = new string[8];
            symbolFrame = 0;

            while (symbolFrame < wildSymbolFrames.Length)
            {
                wildSymbolFrames[symbolFrame] = "BaseGame_ASSETS/Symbols_ASSETS/WildSymbolAnim/WILD_SymbolAnim." + symbolFrame.ToString("00");
                symbolFrame++;
            }

            this.pTilemap_Symbol_Wild = this.GetPhantomTileMap(wildSymbolFrames);
            // Also eight frames, 00 to 07, and the bonus entry of pAnimTilemap_Main also passes 7
            // for it.
            string[] bonusSymbolFrames = new string[8];
            symbolFrame = 0;

            while (symbolFrame < bonusSymbolFrames.Length)
            {
                bonusSymbolFrames[symbolFrame] = "BaseGame_ASSETS/Symbols_ASSETS/BonusTriggerAnim/Bonus_TriggerAnimation." + symbolFrame.ToString("00");
                symbolFrame++;
            }

            this.pTilemap_Symbol_Bonus = this.GetPhantomTileMap(bonusSymbolFrames);
            // Seven frames, 00 to 06, for the bonus landing map. pAnimTilemap_Main does not use
            // this map.
            string[] bonusLandingFrames = new string[7];
            symbolFrame = 0;

            while (symbolFrame < bonusLandingFrames.Length)
            {
                bonusLandingFrames[symbolFrame] = "BaseGame_ASSETS/Symbols_ASSETS/BonusLandingAnimation/Bonus_LandingAnim." + symbolFrame.ToString("00");
                symbolFrame++;
            }

            this.pTilemap_BonusLanding = this.GetPhantomTileMap(bonusLandingFrames);
            // These entries read pTilemap_Symbol_Wild, pTilemap_MainStaticSymbols and
            // pTilemap_Symbol_Bonus, so they must be built after those maps are assigned above;
            // moved earlier, they would receive null. The array has 25 slots for 24 static tiles
            // because slot 22 holds the animated bonus map. That pushes static tiles 22 and 23 up
            // to slots 23 and 24.
            this.pAnimTilemap_Main = new AnimatingTileMap[25];
            // Slot 0 passes the animated wild map as both map arguments and uses the longer
            // constructor form that slot 22 also uses. Where static slots pass a tile index
            // followed by 0, 0, this slot passes 0, 0, 7, and the 7 equals the last wild frame
            // index.
            this.pAnimTilemap_Main[0] = new AnimatingTileMap(this.pTilemap_Symbol_Wild, this.pTilemap_Symbol_Wild, 0, 0, 7, 16f, false, 0f, 0, 0);
            // Slots 1 to 21 map one to one onto static tiles 1 to 21 with no second map, so slot n
            // takes staticSymbolNames[n]. Slot 1 is A_Symbol, slot 11 is SYM_Trigger_1 and slot 21
            // is Bonus_Symbol.00. Every entry in this array passes the same 16f.
            this.pAnimTilemap_Main[1] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 1, 0, 0, 16f);
            this.pAnimTilemap_Main[2] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 2, 0, 0, 16f);
            this.pAnimTilemap_Main[3] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 3, 0, 0, 16f);
            this.pAnimTilemap_Main[4] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 4, 0, 0, 16f);
            this.pAnimTilemap_Main[5] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 5, 0, 0, 16f);
            this.pAnimTilemap_Main[6] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 6, 0, 0, 16f);
            this.pAnimTilemap_Main[7] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 7, 0, 0, 16f);
            this.pAnimTilemap_Main[8] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 8, 0, 0, 16f);
            this.pAnimTilemap_Main[9] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 9, 0, 0, 16f);
            this.pAnimTilemap_Main[10] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 10, 0, 0, 16f);
            this.pAnimTilemap_Main[11] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 11, 0, 0, 16f);
            this.pAnimTilemap_Main[12] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 12, 0, 0, 16f);
            this.pAnimTilemap_Main[13] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 13, 0, 0, 16f);
            this.pAnimTilemap_Main[14] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 14, 0, 0, 16f);
            this.pAnimTilemap_Main[15] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 15, 0, 0, 16f);
            this.pAnimTilemap_Main[16] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 16, 0, 0, 16f);
            this.pAnimTilemap_Main[17] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 17, 0, 0, 16f);
            this.pAnimTilemap_Main[18] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 18, 0, 0, 16f);
            this.pAnimTilemap_Main[19] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 19, 0, 0, 16f);
            this.pAnimTilemap_Main[20] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 20, 0, 0, 16f);
            this.pAnimTilemap_Main[21] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 21, 0, 0, 16f);
            // Here the slot and tile indices part ways: slot 23 takes tile 22 (WILD_Overlay1) and
            // slot 24 takes tile 23 (WildOverlay2). Writing these before slot 22 does not change
            // the result, because each line sets a different slot and all 25 are set by the end.
            this.pAnimTilemap_Main[23] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 22, 0, 0, 16f);
            this.pAnimTilemap_Main[24] = new AnimatingTileMap(this.pTilemap_MainStaticSymbols, null, 23, 0, 0, 16f);
            // Slot 22 is the animated bonus map, set up like slot 0 but with the bonus frames in
            // place of the wild ones. This is why static tile 22 is not in slot 22.
            this.pAnimTilemap_Main[22] = new AnimatingTileMap(this.pTilemap_Symbol_Bonus, this.pTilemap_Symbol_Bonus, 0, 0, 7, 16f, false, 0f, 0, 0);
            // In this method, the texture names without a folder, and only those, are loaded with
            // the extra 1024, 1024 arguments. Names with a folder path, such as the reel rims
            // below, use the one-argument form.
            this.pTexture_BaseReelPlate = this.GetPhantomTextureFromJSON("BaseGame_BKG", 1024, 1024);
            this.pTexture_FSReelPlate = this.GetPhantomTextureFromJSON("FreeGame_BKG", 1024, 1024);
            this.pTexture_FSLionReelPlate = this.GetPhantomTextureFromJSON("FreeGameLion_BKG", 1024, 1024);
            this.pTexture_BaseReelFrame = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_ReelRims");
            this.pTexture_FSReelFrame = this.GetPhantomTextureFromJSON("FreeGame1_ASSETS/FreeGame_ReelRims");
            // Five pay-table page backgrounds, one field each, all using the two extra size
            // arguments.
            this.pTexture_PayglassPage1 = this.GetPhantomTextureFromJSON("Payglass1_BKG", 1024, 1024);
            this.pTexture_PayglassPage2 = this.GetPhantomTextureFromJSON("Payglass2_BKG", 1024, 1024);
            this.pTexture_PayglassPage3 = this.GetPhantomTextureFromJSON("Payglass3_BKG", 1024, 1024);
            this.pTexture_PayglassPage4 = this.GetPhantomTextureFromJSON("Payglass4_BKG", 1024, 1024);
            this.pTexture_PayglassPage5 = this.GetPhantomTextureFromJSON("Payglass5_BKG", 1024, 1024);
            this.pTexture_PaychartNavigation_Dash = this.GetPhantomTextureFromJSON("Payglass_ASSETS/HelpScreen_Dash");
            // Navigation buttons fill all four slots in a fixed state order: 0 Base, 1 MO, 2
            // OnClick, 3 Disabled. The field initializers already sized these arrays to 4, so
            // these writes fill existing slots rather than allocating new arrays.
            this.pTexture_PaychartNavigation_Previous[0] = this.GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Back_Base");
            this.pTexture_PaychartNavigation_Previous[1] = this.GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Back_MO");
            this.pTexture_PaychartNavigation_Previous[2] = this.GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Back_OnClick");
            this.pTexture_PaychartNavigation_Previous[3] = this.GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Back_Disabled");
            this.pTexture_PaychartNavigation_ReturnToGame[0] = this.GetPhantomTextureFromJSON("Payglass_ASSETS/Button_ReturnToGame_Base");
            this.pTexture_PaychartNavigation_ReturnToGame[1] = this.GetPhantomTextureFromJSON("Payglass_ASSETS/Button_ReturnToGame_MO");
            this.pTexture_PaychartNavigation_ReturnToGame[2] = this.GetPhantomTextureFromJSON("Payglass_ASSETS/Button_ReturnToGame_OnClick");
            this.pTexture_PaychartNavigation_ReturnToGame[3] = this.GetPhantomTextureFromJSON("Payglass_ASSETS/Button_ReturnToGame_Disabled");
            this.pTexture_PaychartNavigation_Next[0] = this.GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Next_Base");
            this.pTexture_PaychartNavigation_Next[1] = this.GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Next_MO");
            this.pTexture_PaychartNavigation_Next[2] = this.GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Next_OnClick");
            this.pTexture_PaychartNavigation_Next[3] = this.GetPhantomTextureFromJSON("Payglass_ASSETS/Button_Next_Disabled");
            this.pTexture_DashLeft = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_L");
            this.pTexture_DashRight = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_R");
            this.pTexture_FreeDashLeft = this.GetPhantomTextureFromJSON("FreeGame1_ASSETS/Dash_L");
            this.pTexture_FreeDashRight = this.GetPhantomTextureFromJSON("FreeGame1_ASSETS/Dash_R");
            // The dark and light highlight arrays use the same creature order. Index n of the
            // first is the silhouette image, and index n of the second is the named image for that
            // creature.
            this.pTexture_AnimalHighlightDark[0] = this.GetPhantomTextureFromJSON("Dash_ASSETS/ChameleonSilouette");
            this.pTexture_AnimalHighlightDark[1] = this.GetPhantomTextureFromJSON("Dash_ASSETS/WarthogSilouette");
            this.pTexture_AnimalHighlightDark[2] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BearSilouette");
            this.pTexture_AnimalHighlightDark[3] = this.GetPhantomTextureFromJSON("Dash_ASSETS/LionSilouette");
            this.pTexture_AnimalHighlightLight[0] = this.GetPhantomTextureFromJSON("Dash_ASSETS/Chameleon");
            this.pTexture_AnimalHighlightLight[1] = this.GetPhantomTextureFromJSON("Dash_ASSETS/Warthog");
            this.pTexture_AnimalHighlightLight[2] = this.GetPhantomTextureFromJSON("Dash_ASSETS/Bear");
            this.pTexture_AnimalHighlightLight[3] = this.GetPhantomTextureFromJSON("Dash_ASSETS/Lion");
            // Only three entries, chameleon, warthog and polar bear, matching the three-slot
            // field. There is no lion image in this array.
            this.pTexture_AnimalFSHighlight[0] = this.GetPhantomTextureFromJSON("Feature1_ASSETS/ChameleonGraphic");
            this.pTexture_AnimalFSHighlight[1] = this.GetPhantomTextureFromJSON("Feature1_ASSETS/WarthogGraphic");
            this.pTexture_AnimalFSHighlight[2] = this.GetPhantomTextureFromJSON("Feature1_ASSETS/PolarBearGraphic");
            // A new four-slot array replaces the one from the field initializer. Any reference to
            // the old array taken before this line will not see these textures.
            this.pTexture_AnimalOutro = new PhantomTexture[4]
            {
                this.GetPhantomTextureFromJSON("FreeGame1_ASSETS/OutroTallyScreenChameleon"),
                this.GetPhantomTextureFromJSON("FreeGame1_ASSETS/OutroTallyScreenWarthog"),
                this.GetPhantomTextureFromJSON("FreeGame1_ASSETS/OutroTallyScreenPolarBear"),
                this.GetPhantomTextureFromJSON("FreeGame1_ASSETS/OutroTallyScreenLion")
            };
            // The dash buttons fill only slots 0 to 2 (Base, MO, OnClick) of their four-slot
            // arrays. Slot 3 is left unset, so code that indexes these arrays by state should
            // treat index 3 as possibly null.
            this.pTexture_DashButton_Spin[0] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Spin_Base");
            this.pTexture_DashButton_Spin[1] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Spin_MO");
            this.pTexture_DashButton_Spin[2] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Spin_OnClick");
            // The free-spin spin button uses Stop images from the free-game folder. Its third
            // image is named Click, where the base buttons use OnClick.
            this.pTexture_FSDashButton_Spin[0] = this.GetPhantomTextureFromJSON("FreeGame1_ASSETS/Button_Stop_Base_FS");
            this.pTexture_FSDashButton_Spin[1] = this.GetPhantomTextureFromJSON("FreeGame1_ASSETS/Button_Stop_MO_FS");
            this.pTexture_FSDashButton_Spin[2] = this.GetPhantomTextureFromJSON("FreeGame1_ASSETS/Button_Stop_Click_FS");
            this.pTexture_DashButton_PaysHelp[0] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_PaysHelp_Base");
            this.pTexture_DashButton_PaysHelp[1] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_PaysHelp_MO");
            this.pTexture_DashButton_PaysHelp[2] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_PaysHelp_OnClick");
            this.pTexture_DashButton_CashOut[0] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_CashOut_Base");
            this.pTexture_DashButton_CashOut[1] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_CashOut_MO");
            this.pTexture_DashButton_CashOut[2] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_CashOut_OnClick");
            this.pTexture_DashButton_BetIncrease[0] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Plus_Base");
            this.pTexture_DashButton_BetIncrease[1] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Plus_MO");
            this.pTexture_DashButton_BetIncrease[2] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Plus_OnClick");
            this.pTexture_DashButton_BetDecrease[0] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Minus_Base");
            this.pTexture_DashButton_BetDecrease[1] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Minus_MO");
            this.pTexture_DashButton_BetDecrease[2] = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/Button_Minus_OnClick");
            // Meter labels and the surprise help image are single textures from the dash folder.
            this.pTexture_CashTag = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/MeterLabel_Cash");
            this.pTexture_CreditsTag = this.GetPhantomTextureFromJSON("Dash_ASSETS/BaseGame_Dash_ASSETS/MeterLabel_Credits");
            this.pTexture_SurpriseHelp = this.GetPhantomTextureFromJSON("Dash_ASSETS/SurpriseHelp");
            // Two intro backgrounds, one named for the case without the lion and one for the lion.
            // Nothing in this class chooses between them.
            this.pTexture_NoLionBonusIntro = this.GetPhantomTextureFromJSON("IntroforCreature", 1024, 1024);
            this.pTexture_LionBonusIntro = this.GetPhantomTextureFromJSON("Intro_Lion", 1024, 1024);
            this.pTexture_BonusTally = this.GetPhantomTextureFromJSON("OutroTallyScreen", 1024, 1024);
            this.pTexture_FullReelWild = this.GetPhantomTextureFromJSON("FreeGame1_ASSETS/FullReelWildPROTO");
            this.pTexture_ChangeBetWarningPopup = this.GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/ChangeWarning_Pop");
            // The same three-slot state fill as the dash buttons; slot 3 of both change-warning
            // button arrays stays unset.
            this.pTextures_ChangeBetWarning_ChangeButtons[0] = this.GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_Change_Base");
            this.pTextures_ChangeBetWarning_ChangeButtons[1] = this.GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_Change_MO");
            this.pTextures_ChangeBetWarning_ChangeButtons[2] = this.GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_Change_OnClick");
            this.pTextures_ChangeBetWarning_DoNotChangeButtons[0] = this.GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_DoNotChange_Base");
            this.pTextures_ChangeBetWarning_DoNotChangeButtons[1] = this.GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_DoNotChange_MO");
            this.pTextures_ChangeBetWarning_DoNotChangeButtons[2] = this.GetPhantomTextureFromJSON("BaseGame_ASSETS/ChangeWarning_ASSETS/Button_DoNotChange_OnClick");
            // All five fonts come from the one registered font JSON. The second argument is a
            // prefix inside it that ends in a slash, such as "TallyFont/", and this first one
            // reads "LinesPlayed:BetPerlineFont/".
            this.pFont_Template = this.GetPhantomFont("Creature_GameFonts_Final", "LinesPlayed:BetPerlineFont/");
            this.pFont_Tally = this.GetPhantomFont("Creature_GameFonts_Final", "TallyFont/");
            this.pFont_SpinsRemaining = this.GetPhantomFont("Creature_GameFonts_Final", "SpinsRemainingFont/");
            this.pFont_WinAmount = this.GetPhantomFont("Creature_GameFonts_Final", "WinFontBasePlate/");
            this.pFont_FreeSpinsCash = this.GetPhantomFont("Creature_GameFonts_Final", "FreeSpinsFont/");
            // The name matches the text entry registered as math data in InitAssetConfigs.
            this.mathLoader_CCSlotGame = this.GetMathLoader("CreatureCollectionMathData");
            this.pSample_Symbol_Wild = this.GetPhantomSample("CCWild");
            this.pSample_StoryboardMusic = this.GetPhantomSample("CCBaseStoryboard");
            this.pSample_StoryboardAmbient = this.GetPhantomSample("CCAmbStoryboard");
            // Asks for the key "pSample_BonusMusic", not the name "CCBonusMusic" registered beside
            // it.
            this.pSample_FreeSpinsMusic = this.GetPhantomSample("pSample_BonusMusic");
            // Requests the same name that the loop below uses for pSamples_CounterLoops[0].
            this.pSample_FreeSpinsCounter = this.GetPhantomSample("CCCounterLoop1");
            this.pSample_FreeSpinsStinger = this.GetPhantomSample("CCBonusCounterloopStinger");
            // Writes the only slot of the one-element array created by the field initializer.
            this.pSamples_Stingers[0] = this.GetPhantomSample("CCStinger");
            this.pSample_SmallJackStinger = this.GetPhantomSample("CCSmallJackStinger");
            this.pSample_SmallJackLoop = this.GetPhantomSample("CCSmallJackLoop");
            this.pSample_MicroPay = this.GetPhantomSample("CCMicroPay");
            this.pSample_LargeJackStinger = this.GetPhantomSample("CCLargeJackStinger");
            this.pSample_LargeJackLoop = this.GetPhantomSample("CCLargeJackLoop");
            // Order is 0 chameleon, 1 warthog, 2 bear, 3 lion, 4 fifth-reel trigger, lining up
            // with pTilemap_TwoTallLanding by index.
            this.pSample_TwoTallLandingSounds = new PhantomSample[5]
            {
                this.GetPhantomSample("CCChamSymbol"),
                this.GetPhantomSample("CCWarthogSymbol"),
                this.GetPhantomSample("CCBearSymbol"),
                this.GetPhantomSample("CCLionSymbol"),
                this.GetPhantomSample("CC5thReelTrigger")
            };
            // Replaces the field with a fresh four-element array in the shared creature order.
            this.pSample_CreatureStoryboards = new PhantomSample[4]
            {
                this.GetPhantomSample("CCChameleonStoryboard"),
                this.GetPhantomSample("CCWarthogStoryboard"),
                this.GetPhantomSample("CCBearStoryboard"),
                this.GetPhantomSample("CCLionStoryboard")
            };
            this.pSample_LionArrival = this.GetPhantomSample("CCLionAddedToReel4");
            this.pSample_CollectionSound = this.GetPhantomSample("CCCollectedTurningWild");
            this.pSample_SurpriseHelp = this.GetPhantomSample("CCSurpriseHelp");
            // Reuses symbolFrame as a plain counter, and names again use the counter plus 1.
            symbolFrame = 0;

            // Mirrors the registration loop: pass 0 fills index 0 of each array from the files
            // ending in 1. For example, pSamples_BonusTrigs[2] receives the sample requested as
            // "CCBonusTrig3".
            while (symbolFrame < 3)
            {
                this.pSamples_SmallPays[symbolFrame] = this.GetPhantomSample("CCSmallPay" + (symbolFrame + 1).ToString());
                this.pSamples_CounterLoops[symbolFrame] = this.GetPhantomSample("CCCounterLoop" + (symbolFrame + 1).ToString());
                this.pSamples_BonusTrigs[symbolFrame] = this.GetPhantomSample("CCBonusTrig" + (symbolFrame + 1).ToString());
                symbolFrame++;
            }

            // Each of these asks for a pSample_ key that was registered next to a differently
            // named file. Each key also equals the name of the field it fills.
            this.pSample_BonusActivated = this.GetPhantomSample("pSample_BonusActivated");
            this.pSample_BonusCounterLoop = this.GetPhantomSample("pSample_BonusCounterLoop");
            this.pSample_BonusIntro = this.GetPhantomSample("pSample_BonusIntro");
            this.pSample_BonusOutro = this.GetPhantomSample("pSample_BonusOutro");
            this.pSample_BonusTransitionIn = this.GetPhantomSample("pSample_BonusTransitionIn");
            this.pSample_BonusTransitionOut = this.GetPhantomSample("pSample_BonusTransitionOut");
            this.pSample_Intro = this.GetPhantomSample("pSample_Intro");
            this.pSample_ChameleonActivate = this.GetPhantomSample("pSample_ChameleonActivate");
            this.pSample_BearActivate = this.GetPhantomSample("pSample_BearActivate");
            this.pSample_WarthogActivate = this.GetPhantomSample("pSample_WarthogActivate");
            this.pSample_LionActivate = this.GetPhantomSample("pSample_LionActivate");
            this.pSample_ChameleonParticles = this.GetPhantomSample("pSample_ChameleonParticles");
            this.pSample_BearParticles = this.GetPhantomSample("pSample_BearParticles");
            this.pSample_WarthogParticles = this.GetPhantomSample("pSample_WarthogParticles");
            this.pSample_LionParticles = this.GetPhantomSample("pSample_LionParticles");
            // These five loaders replace the CoordLoader instances made by the field initializers.
            // Each name is one of the text files registered first in InitAssetConfigs.
            this.loader_Payglass = this.GetCoordLoader("Payglass_Coords");
            this.loader_CC = this.GetCoordLoader("CreatureCollectionCoordSEPS");
            this.loader_FS = this.GetCoordLoader("CreatureFreeSpinsCoords");
            this.loader_FSIntro = this.GetCoordLoader("IntroforCreatures");
            this.loader_FSTally = this.GetCoordLoader("OutroTallyScreenCoordSeps");
            // Particle systems are requested under the same names given to the wrapped entries in
            // InitAssetConfigs.
            this.pPart_LionArrival = this.GetNewParticleSystem("LionAddedToThisReel_Attr");
            // Three effects, for chameleon, warthog and a polar full-reel effect, with no lion
            // entry. This matches pTexture_AnimalFSHighlight, which also stops at three.
            this.pParticles_CreatureEffects = new NewPhantomParticleSystem[3]
            {
                this.GetNewParticleSystem("FreeGame_Cham_SymAttr"),
                this.GetNewParticleSystem("FreeGame_Hog_SymAttr"),
                this.GetNewParticleSystem("FreeGame_Polar_FullReel")
            };
            // Creature order is 0 to 3, even though the files were registered with the bear first.
            this.pParticles_CreatureIconAnims = new NewPhantomParticleSystem[4]
            {
                this.GetNewParticleSystem("ChameleonIcon_Effect"),
                this.GetNewParticleSystem("WarthogIcon_Effect"),
                this.GetNewParticleSystem("BearIcon_Effect"),
                this.GetNewParticleSystem("LionIcon_Effect")
            };
            // Same creature order. Index 2 is the Polar rim reaction and index 3 the Lion one, the
            // reverse of their registration order.
            this.pParticles_CreatureReelAnims = new NewPhantomParticleSystem[4]
            {
                this.GetNewParticleSystem("FreeGame_Cham_RimReaction"),
                this.GetNewParticleSystem("FreeGame_Hog_RimReaction"),
                this.GetNewParticleSystem("FreeGame_Polar_RimReaction"),
                this.GetNewParticleSystem("FreeGame_Lion_RimReaction")
            };
        }
    }
}
