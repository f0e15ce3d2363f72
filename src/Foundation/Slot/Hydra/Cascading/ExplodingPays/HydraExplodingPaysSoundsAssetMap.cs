/*
 * Declares the sound set for the exploding-pays feature as audio entries in one bundle, then binds
 * each loaded sample to a public field. InitAssetConfigs builds a single AssetConfig naming the
 * bundle and adds one AssetData per sound, each keyed as "SND_" plus the asset name.
 * InitializeAssets looks up every sample by that same key, assigns it to the matching field, and
 * groups some of the fields into arrays for indexed use. A sound is only fully wired when its
 * field, its AddFileToLoad entry and its GetPhantomSample line all exist with matching strings.
 */
using Engine.Core;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays
{
    /// <summary>
    /// Hydra Exploding Pays Asset Map.
    /// Holds All Sounds for the HydraExplodingPays
    /// </summary>
    public class HydraExplodingPaysSoundsAssetMap : AssetMap
    {
        /// <summary>
        /// Null until InitializeAssets runs, because this array field has no initializer. It then
        /// holds eight references in ascending level order, so level n sits at index n - 1. The
        /// Sparse variants for levels 1 to 3 are not part of it.
        /// </summary>
        public PhantomSample[] pSample_MultiplierLevels;
        /// <summary>
        /// Null until InitializeAssets fills it with the three ImpactHit samples in numeric order,
        /// indices 0 to 2 for hits 1 to 3.
        /// </summary>
        public PhantomSample[] pSamples_ImpactHits;
        /// <summary>
        /// Null until InitializeAssets fills it with the three SparkleFXNew samples, indices 0 to 2
        /// for variants 1 to 3.
        /// </summary>
        public PhantomSample[] pSamples_SparkleFX;
        /// <summary>
        /// Null until InitializeAssets runs. It then holds only five of the twelve YouAre voice
        /// samples, in the order Nice, Awesome, Excellent, Fantastic, Outstanding, not alphabetical
        /// order.
        /// </summary>
        public PhantomSample[] pSample_YouAreSounds;

        /// <summary>
        /// Each single-sample field starts as its own new PhantomSample, so it is non-null before
        /// loading. InitializeAssets then replaces it with the result of GetPhantomSample. Any
        /// reference copied from a field before that call still points to the initial instance.
        /// Field names follow "pSample_" plus the asset name, so asset names that begin with an
        /// underscore give a double underscore here.
        /// </summary>
        public PhantomSample pSample__BellExplosionShortTail = new PhantomSample();
        public PhantomSample pSample__BellFlourish3 = new PhantomSample();
        public PhantomSample pSample__ChordalBend = new PhantomSample();
        public PhantomSample pSample_BlastingCombo = new PhantomSample();
        public PhantomSample pSample_BlastingConnectionFXwVerb = new PhantomSample();
        public PhantomSample pSample_BlastingWildFXHeartbeatNoLoop = new PhantomSample();
        /// <summary>
        /// The BONUS_TRIG samples 1 to 5 are only exposed as separate fields. No array groups them,
        /// so callers pick a variant by name.
        /// </summary>
        public PhantomSample pSample_BONUS_BANGUP_SPARKLE = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIG1 = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIG2 = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIG3 = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIG4 = new PhantomSample();
        public PhantomSample pSample_BONUS_TRIG5 = new PhantomSample();
        public PhantomSample pSample_Coin_flies1 = new PhantomSample();
        public PhantomSample pSample_CoinExplosion2 = new PhantomSample();
        public PhantomSample pSample_ComboBurbleWNoCrackle1_LoopWVerbLoShelf = new PhantomSample();
        public PhantomSample pSample_ComboElectricalFX2_8va = new PhantomSample();
        public PhantomSample pSample_ComboLoOscillatorWarble1 = new PhantomSample();
        public PhantomSample pSample_ComboRavePortamento_LowerREV3 = new PhantomSample();
        public PhantomSample pSample_DiamondSymbolHitHighShelf = new PhantomSample();
        /// <summary>
        /// The en_US fields are voice samples: two Bonus lines, twelve single-word BW lines, and
        /// twelve matching YouAre phrases with REV2 or REV3 suffixes.
        /// </summary>
        public PhantomSample pSample_en_US_Bonus1 = new PhantomSample();
        public PhantomSample pSample_en_US_Bonus2 = new PhantomSample();
        public PhantomSample pSample_en_US_BW_AmazingREV = new PhantomSample();
        public PhantomSample pSample_en_US_BW_AwesomeREV = new PhantomSample();
        public PhantomSample pSample_en_US_BW_CoolREV = new PhantomSample();
        public PhantomSample pSample_en_US_BW_ExcellentREV = new PhantomSample();
        public PhantomSample pSample_en_US_BW_ExceptionalREV = new PhantomSample();
        public PhantomSample pSample_en_US_BW_FantasticREV = new PhantomSample();
        public PhantomSample pSample_en_US_BW_GoodREV = new PhantomSample();
        public PhantomSample pSample_en_US_BW_GreatREV = new PhantomSample();
        public PhantomSample pSample_en_US_BW_ImpressiveREV = new PhantomSample();
        public PhantomSample pSample_en_US_BW_IncredibleREV = new PhantomSample();
        public PhantomSample pSample_en_US_BW_NiceREV = new PhantomSample();
        public PhantomSample pSample_en_US_BW_OutstandingREV = new PhantomSample();
        /// <summary>
        /// The YouAre fields from here to the Outstanding entry stay reachable one by one. Only
        /// five of them are also copied into pSample_YouAreSounds.
        /// </summary>
        public PhantomSample pSample_en_US_BW_YouAreAmazingREV2 = new PhantomSample();
        public PhantomSample pSample_en_US_BW_YouAreAwesomeREV2 = new PhantomSample();
        public PhantomSample pSample_en_US_BW_YouAreCoolREV3 = new PhantomSample();
        public PhantomSample pSample_en_US_BW_YouAreExcellentREV2 = new PhantomSample();
        public PhantomSample pSample_en_US_BW_YouAreExceptionalREV2 = new PhantomSample();
        public PhantomSample pSample_en_US_BW_YouAreFantasticREV2 = new PhantomSample();
        public PhantomSample pSample_en_US_BW_YouAreGoodREV3 = new PhantomSample();
        public PhantomSample pSample_en_US_BW_YouAreGreatREV3 = new PhantomSample();
        public PhantomSample pSample_en_US_BW_YouAreImpressiveREV3 = new PhantomSample();
        public PhantomSample pSample_en_US_BW_YouAreIncredibleREV2 = new PhantomSample();
        public PhantomSample pSample_en_US_BW_YouAreNiceREV3 = new PhantomSample();
        public PhantomSample pSample_en_US_BW_YouAreOutstandingREV2 = new PhantomSample();
        public PhantomSample pSample_ExplodingComboConnectionFXwVerb = new PhantomSample();
        public PhantomSample pSample_ExplodingWildFX = new PhantomSample();
        public PhantomSample pSample_Explosion_LoudwCoins = new PhantomSample();
        public PhantomSample pSample_Explosion_Medium1 = new PhantomSample();
        public PhantomSample pSample_Explosion_Medium2 = new PhantomSample();
        public PhantomSample pSample_Explosion_ShortAttack = new PhantomSample();
        public PhantomSample pSample_GatedNoiseSweepShortHighShelf = new PhantomSample();
        /// <summary>
        /// The three ImpactHit fields are also gathered into pSamples_ImpactHits. After
        /// InitializeAssets, field and array element refer to the same object.
        /// </summary>
        public PhantomSample pSample_ImpactHit1wVerb = new PhantomSample();
        public PhantomSample pSample_ImpactHit2wVerb = new PhantomSample();
        public PhantomSample pSample_ImpactHit3wVerb = new PhantomSample();
        public PhantomSample pSample_JackpotSetup = new PhantomSample();
        public PhantomSample pSample_LockingSymbolFX = new PhantomSample();
        /// <summary>
        /// Levels 1 to 3 each have an _8vb and a Sparse sample, levels 4 to 7 only _8vb, and level
        /// 8 has no suffix. Only the _8vb entries and Level8 make up pSample_MultiplierLevels.
        /// </summary>
        public PhantomSample pSample_MultiplierLevel1_8vb = new PhantomSample();
        public PhantomSample pSample_MultiplierLevel1Sparse = new PhantomSample();
        public PhantomSample pSample_MultiplierLevel2_8vb = new PhantomSample();
        public PhantomSample pSample_MultiplierLevel2Sparse = new PhantomSample();
        public PhantomSample pSample_MultiplierLevel3_8vb = new PhantomSample();
        public PhantomSample pSample_MultiplierLevel3Sparse = new PhantomSample();
        public PhantomSample pSample_MultiplierLevel4_8vb = new PhantomSample();
        public PhantomSample pSample_MultiplierLevel5_8vb = new PhantomSample();
        public PhantomSample pSample_MultiplierLevel6_8vb = new PhantomSample();
        public PhantomSample pSample_MultiplierLevel7_8vb = new PhantomSample();
        public PhantomSample pSample_MultiplierLevel8 = new PhantomSample();
        public PhantomSample pSample_PadExtender1 = new PhantomSample();
        public PhantomSample pSample_SchoolBellInC = new PhantomSample();
        public PhantomSample pSample_ShockFXShort = new PhantomSample();
        public PhantomSample pSample_ShockingSymbolFXwVerb = new PhantomSample();
        public PhantomSample pSample_ShockingWildLaserHit2_FasterAttack = new PhantomSample();
        /// <summary>
        /// These three sparkle fields are the sources for pSamples_SparkleFX once InitializeAssets
        /// has run.
        /// </summary>
        public PhantomSample pSample_SparkleFXNew1 = new PhantomSample();
        public PhantomSample pSample_SparkleFXNew2 = new PhantomSample();
        public PhantomSample pSample_SparkleFXNew3 = new PhantomSample();
        public PhantomSample pSample_TriggerHitNoVocals = new PhantomSample();
        public PhantomSample pSample_VibrationFXLow2 = new PhantomSample();
        public PhantomSample pSample_VibrationFXLow3 = new PhantomSample();

        /// <summary>
        /// Initializes a new instance of the <see cref="RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays.HydraExplodingPaysSoundsAssetMap"/> class.
        /// </summary>
        /// <param name="atlas">Atlas.</param>
        public HydraExplodingPaysSoundsAssetMap(Atlas atlas) : base(atlas)
        {
        }

        /// <summary>
        /// sets the list of references the assetmap should load
        /// </summary>
        protected override void InitAssetConfigs()
        {
            // Every sound in this map comes from this one bundle config. The 79 AddFileToLoad
            // calls below match the 79 single-sample fields and the 79 lookups in InitializeAssets
            // one for one.
            AssetConfig config = new AssetConfig("HydraExplodingPaysFoundation.unity3d");
            // Each AssetData takes a lookup key, the asset name inside the bundle, and
            // AssetType.Audio. The key is always "SND_" followed by the asset name. For example,
            // asset "_BellExplosionShortTail" gets key "SND__BellExplosionShortTail", the same
            // string read back in InitializeAssets.
            config.AddFileToLoad(new AssetData("SND__BellExplosionShortTail", "_BellExplosionShortTail", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND__BellFlourish3", "_BellFlourish3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND__ChordalBend", "_ChordalBend", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BlastingCombo", "BlastingCombo", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BlastingConnectionFXwVerb", "BlastingConnectionFXwVerb", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BlastingWildFXHeartbeatNoLoop", "BlastingWildFXHeartbeatNoLoop", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_BANGUP_SPARKLE", "BONUS_BANGUP_SPARKLE", AssetType.Audio));
            // The five BONUS_TRIG entries are registered separately. Adding a sixth means adding a
            // field, an entry here and a lookup below.
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG1", "BONUS_TRIG1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG2", "BONUS_TRIG2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG3", "BONUS_TRIG3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG4", "BONUS_TRIG4", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_BONUS_TRIG5", "BONUS_TRIG5", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Coin_flies1", "Coin_flies1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_CoinExplosion2", "CoinExplosion2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_ComboBurbleWNoCrackle1_LoopWVerbLoShelf", "ComboBurbleWNoCrackle1_LoopWVerbLoShelf", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_ComboElectricalFX2_8va", "ComboElectricalFX2_8va", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_ComboLoOscillatorWarble1", "ComboLoOscillatorWarble1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_ComboRavePortamento_LowerREV3", "ComboRavePortamento_LowerREV3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_DiamondSymbolHitHighShelf", "DiamondSymbolHitHighShelf", AssetType.Audio));
            // The voice entries keep their en_US prefix in both key and asset name. The key for
            // "en_US_Bonus1" is "SND_en_US_Bonus1".
            config.AddFileToLoad(new AssetData("SND_en_US_Bonus1", "en_US_Bonus1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_Bonus2", "en_US_Bonus2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_AmazingREV", "en_US_BW_AmazingREV", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_AwesomeREV", "en_US_BW_AwesomeREV", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_CoolREV", "en_US_BW_CoolREV", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_ExcellentREV", "en_US_BW_ExcellentREV", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_ExceptionalREV", "en_US_BW_ExceptionalREV", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_FantasticREV", "en_US_BW_FantasticREV", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_GoodREV", "en_US_BW_GoodREV", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_GreatREV", "en_US_BW_GreatREV", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_ImpressiveREV", "en_US_BW_ImpressiveREV", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_IncredibleREV", "en_US_BW_IncredibleREV", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_NiceREV", "en_US_BW_NiceREV", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_OutstandingREV", "en_US_BW_OutstandingREV", AssetType.Audio));
            // The YouAre phrase entries are registered under their exact REV2 or REV3 names. The
            // suffix must match the bundle asset, and the same key must be used in the lookup.
            config.AddFileToLoad(new AssetData("SND_en_US_BW_YouAreAmazingREV2", "en_US_BW_YouAreAmazingREV2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_YouAreAwesomeREV2", "en_US_BW_YouAreAwesomeREV2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_YouAreCoolREV3", "en_US_BW_YouAreCoolREV3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_YouAreExcellentREV2", "en_US_BW_YouAreExcellentREV2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_YouAreExceptionalREV2", "en_US_BW_YouAreExceptionalREV2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_YouAreFantasticREV2", "en_US_BW_YouAreFantasticREV2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_YouAreGoodREV3", "en_US_BW_YouAreGoodREV3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_YouAreGreatREV3", "en_US_BW_YouAreGreatREV3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_YouAreImpressiveREV3", "en_US_BW_YouAreImpressiveREV3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_YouAreIncredibleREV2", "en_US_BW_YouAreIncredibleREV2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_YouAreNiceREV3", "en_US_BW_YouAreNiceREV3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_en_US_BW_YouAreOutstandingREV2", "en_US_BW_YouAreOutstandingREV2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_ExplodingComboConnectionFXwVerb", "ExplodingComboConnectionFXwVerb", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_ExplodingWildFX", "ExplodingWildFX", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Explosion_LoudwCoins", "Explosion_LoudwCoins", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Explosion_Medium1", "Explosion_Medium1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Explosion_Medium2", "Explosion_Medium2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_Explosion_ShortAttack", "Explosion_ShortAttack", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_GatedNoiseSweepShortHighShelf", "GatedNoiseSweepShortHighShelf", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_ImpactHit1wVerb", "ImpactHit1wVerb", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_ImpactHit2wVerb", "ImpactHit2wVerb", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_ImpactHit3wVerb", "ImpactHit3wVerb", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_JackpotSetup", "JackpotSetup", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_LockingSymbolFX", "LockingSymbolFX", AssetType.Audio));
            // All multiplier entries are loaded here, including the Sparse ones that never reach
            // the levels array, so they stay available through their own fields.
            config.AddFileToLoad(new AssetData("SND_MultiplierLevel1_8vb", "MultiplierLevel1_8vb", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_MultiplierLevel1Sparse", "MultiplierLevel1Sparse", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_MultiplierLevel2_8vb", "MultiplierLevel2_8vb", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_MultiplierLevel2Sparse", "MultiplierLevel2Sparse", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_MultiplierLevel3_8vb", "MultiplierLevel3_8vb", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_MultiplierLevel3Sparse", "MultiplierLevel3Sparse", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_MultiplierLevel4_8vb", "MultiplierLevel4_8vb", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_MultiplierLevel5_8vb", "MultiplierLevel5_8vb", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_MultiplierLevel6_8vb", "MultiplierLevel6_8vb", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_MultiplierLevel7_8vb", "MultiplierLevel7_8vb", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_MultiplierLevel8", "MultiplierLevel8", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_PadExtender1", "PadExtender1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SchoolBellInC", "SchoolBellInC", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_ShockFXShort", "ShockFXShort", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_ShockingSymbolFXwVerb", "ShockingSymbolFXwVerb", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_ShockingWildLaserHit2_FasterAttack", "ShockingWildLaserHit2_FasterAttack", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SparkleFXNew1", "SparkleFXNew1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SparkleFXNew2", "SparkleFXNew2", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_SparkleFXNew3", "SparkleFXNew3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_TriggerHitNoVocals", "TriggerHitNoVocals", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_VibrationFXLow2", "VibrationFXLow2", AssetType.Audio));
            // This is the last entry added before the config is stored. Any entry added after the
            // Add call below would not be part of what this config holds at that moment.
            config.AddFileToLoad(new AssetData("SND_VibrationFXLow3", "VibrationFXLow3", AssetType.Audio));

            // The config is appended to assetConfigs only after all entries are added, so the
            // stored config already lists every sound. A second call to this method would create
            // and append another config rather than reuse this one.
            this.assetConfigs.Add(config);
        }

        /// <summary>
        /// Initializes the assets.
        /// </summary>
        protected override void InitializeAssets()
        {
            // Each key passed to GetPhantomSample is the same string registered as the first
            // AssetData argument in InitAssetConfigs. A misspelled key here or there breaks the
            // pairing between lookup and registration. Whatever GetPhantomSample returns
            // overwrites the placeholder instance the field initializer created.
            this.pSample__BellExplosionShortTail = this.GetPhantomSample("SND__BellExplosionShortTail");
            this.pSample__BellFlourish3 = this.GetPhantomSample("SND__BellFlourish3");
            this.pSample__ChordalBend = this.GetPhantomSample("SND__ChordalBend");
            this.pSample_BlastingCombo = this.GetPhantomSample("SND_BlastingCombo");
            this.pSample_BlastingConnectionFXwVerb = this.GetPhantomSample("SND_BlastingConnectionFXwVerb");
            this.pSample_BlastingWildFXHeartbeatNoLoop = this.GetPhantomSample("SND_BlastingWildFXHeartbeatNoLoop");
            this.pSample_BONUS_BANGUP_SPARKLE = this.GetPhantomSample("SND_BONUS_BANGUP_SPARKLE");
            // The BONUS_TRIG lookups mirror their registration order. Order between lookups
            // carries no meaning, because each one writes only its own field.
            this.pSample_BONUS_TRIG1 = this.GetPhantomSample("SND_BONUS_TRIG1");
            this.pSample_BONUS_TRIG2 = this.GetPhantomSample("SND_BONUS_TRIG2");
            this.pSample_BONUS_TRIG3 = this.GetPhantomSample("SND_BONUS_TRIG3");
            this.pSample_BONUS_TRIG4 = this.GetPhantomSample("SND_BONUS_TRIG4");
            this.pSample_BONUS_TRIG5 = this.GetPhantomSample("SND_BONUS_TRIG5");
            this.pSample_Coin_flies1 = this.GetPhantomSample("SND_Coin_flies1");
            this.pSample_CoinExplosion2 = this.GetPhantomSample("SND_CoinExplosion2");
            this.pSample_ComboBurbleWNoCrackle1_LoopWVerbLoShelf = this.GetPhantomSample("SND_ComboBurbleWNoCrackle1_LoopWVerbLoShelf");
            this.pSample_ComboElectricalFX2_8va = this.GetPhantomSample("SND_ComboElectricalFX2_8va");
            this.pSample_ComboLoOscillatorWarble1 = this.GetPhantomSample("SND_ComboLoOscillatorWarble1");
            this.pSample_ComboRavePortamento_LowerREV3 = this.GetPhantomSample("SND_ComboRavePortamento_LowerREV3");
            this.pSample_DiamondSymbolHitHighShelf = this.GetPhantomSample("SND_DiamondSymbolHitHighShelf");
            // Voice lookups use the full "SND_en_US_" key, matching the registered keys exactly,
            // including the REV suffixes.
            this.pSample_en_US_Bonus1 = this.GetPhantomSample("SND_en_US_Bonus1");
            this.pSample_en_US_Bonus2 = this.GetPhantomSample("SND_en_US_Bonus2");
            this.pSample_en_US_BW_AmazingREV = this.GetPhantomSample("SND_en_US_BW_AmazingREV");
            this.pSample_en_US_BW_AwesomeREV = this.GetPhantomSample("SND_en_US_BW_AwesomeREV");
            this.pSample_en_US_BW_CoolREV = this.GetPhantomSample("SND_en_US_BW_CoolREV");
            this.pSample_en_US_BW_ExcellentREV = this.GetPhantomSample("SND_en_US_BW_ExcellentREV");
            this.pSample_en_US_BW_ExceptionalREV = this.GetPhantomSample("SND_en_US_BW_ExceptionalREV");
            this.pSample_en_US_BW_FantasticREV = this.GetPhantomSample("SND_en_US_BW_FantasticREV");
            this.pSample_en_US_BW_GoodREV = this.GetPhantomSample("SND_en_US_BW_GoodREV");
            this.pSample_en_US_BW_GreatREV = this.GetPhantomSample("SND_en_US_BW_GreatREV");
            this.pSample_en_US_BW_ImpressiveREV = this.GetPhantomSample("SND_en_US_BW_ImpressiveREV");
            this.pSample_en_US_BW_IncredibleREV = this.GetPhantomSample("SND_en_US_BW_IncredibleREV");
            this.pSample_en_US_BW_NiceREV = this.GetPhantomSample("SND_en_US_BW_NiceREV");
            this.pSample_en_US_BW_OutstandingREV = this.GetPhantomSample("SND_en_US_BW_OutstandingREV");
            this.pSample_en_US_BW_YouAreAmazingREV2 = this.GetPhantomSample("SND_en_US_BW_YouAreAmazingREV2");
            this.pSample_en_US_BW_YouAreAwesomeREV2 = this.GetPhantomSample("SND_en_US_BW_YouAreAwesomeREV2");
            this.pSample_en_US_BW_YouAreCoolREV3 = this.GetPhantomSample("SND_en_US_BW_YouAreCoolREV3");
            this.pSample_en_US_BW_YouAreExcellentREV2 = this.GetPhantomSample("SND_en_US_BW_YouAreExcellentREV2");
            this.pSample_en_US_BW_YouAreExceptionalREV2 = this.GetPhantomSample("SND_en_US_BW_YouAreExceptionalREV2");
            this.pSample_en_US_BW_YouAreFantasticREV2 = this.GetPhantomSample("SND_en_US_BW_YouAreFantasticREV2");
            this.pSample_en_US_BW_YouAreGoodREV3 = this.GetPhantomSample("SND_en_US_BW_YouAreGoodREV3");
            this.pSample_en_US_BW_YouAreGreatREV3 = this.GetPhantomSample("SND_en_US_BW_YouAreGreatREV3");
            this.pSample_en_US_BW_YouAreImpressiveREV3 = this.GetPhantomSample("SND_en_US_BW_YouAreImpressiveREV3");
            this.pSample_en_US_BW_YouAreIncredibleREV2 = this.GetPhantomSample("SND_en_US_BW_YouAreIncredibleREV2");
            this.pSample_en_US_BW_YouAreNiceREV3 = this.GetPhantomSample("SND_en_US_BW_YouAreNiceREV3");
            this.pSample_en_US_BW_YouAreOutstandingREV2 = this.GetPhantomSample("SND_en_US_BW_YouAreOutstandingREV2");
            this.pSample_ExplodingComboConnectionFXwVerb = this.GetPhantomSample("SND_ExplodingComboConnectionFXwVerb");
            this.pSample_ExplodingWildFX = this.GetPhantomSample("SND_ExplodingWildFX");
            this.pSample_Explosion_LoudwCoins = this.GetPhantomSample("SND_Explosion_LoudwCoins");
            this.pSample_Explosion_Medium1 = this.GetPhantomSample("SND_Explosion_Medium1");
            this.pSample_Explosion_Medium2 = this.GetPhantomSample("SND_Explosion_Medium2");
            this.pSample_Explosion_ShortAttack = this.GetPhantomSample("SND_Explosion_ShortAttack");
            this.pSample_GatedNoiseSweepShortHighShelf = this.GetPhantomSample("SND_GatedNoiseSweepShortHighShelf");
            // The three impact-hit fields must be assigned before pSamples_ImpactHits is built
            // below, because the array copies these references at that point.
            this.pSample_ImpactHit1wVerb = this.GetPhantomSample("SND_ImpactHit1wVerb");
            this.pSample_ImpactHit2wVerb = this.GetPhantomSample("SND_ImpactHit2wVerb");
            this.pSample_ImpactHit3wVerb = this.GetPhantomSample("SND_ImpactHit3wVerb");
            this.pSample_JackpotSetup = this.GetPhantomSample("SND_JackpotSetup");
            this.pSample_LockingSymbolFX = this.GetPhantomSample("SND_LockingSymbolFX");
            // Multiplier lookups fill both the _8vb and Sparse fields, though only the _8vb ones
            // and Level8 reach pSample_MultiplierLevels.
            this.pSample_MultiplierLevel1_8vb = this.GetPhantomSample("SND_MultiplierLevel1_8vb");
            this.pSample_MultiplierLevel1Sparse = this.GetPhantomSample("SND_MultiplierLevel1Sparse");
            this.pSample_MultiplierLevel2_8vb = this.GetPhantomSample("SND_MultiplierLevel2_8vb");
            this.pSample_MultiplierLevel2Sparse = this.GetPhantomSample("SND_MultiplierLevel2Sparse");
            this.pSample_MultiplierLevel3_8vb = this.GetPhantomSample("SND_MultiplierLevel3_8vb");
            this.pSample_MultiplierLevel3Sparse = this.GetPhantomSample("SND_MultiplierLevel3Sparse");
            this.pSample_MultiplierLevel4_8vb = this.GetPhantomSample("SND_MultiplierLevel4_8vb");
            this.pSample_MultiplierLevel5_8vb = this.GetPhantomSample("SND_MultiplierLevel5_8vb");
            this.pSample_MultiplierLevel6_8vb = this.GetPhantomSample("SND_MultiplierLevel6_8vb");
            this.pSample_MultiplierLevel7_8vb = this.GetPhantomSample("SND_MultiplierLevel7_8vb");
            this.pSample_MultiplierLevel8 = this.GetPhantomSample("SND_MultiplierLevel8");
            this.pSample_PadExtender1 = this.GetPhantomSample("SND_PadExtender1");
            this.pSample_SchoolBellInC = this.GetPhantomSample("SND_SchoolBellInC");
            this.pSample_ShockFXShort = this.GetPhantomSample("SND_ShockFXShort");
            this.pSample_ShockingSymbolFXwVerb = this.GetPhantomSample("SND_ShockingSymbolFXwVerb");
            this.pSample_ShockingWildLaserHit2_FasterAttack = this.GetPhantomSample("SND_ShockingWildLaserHit2_FasterAttack");
            // The sparkle fields are loaded here, so the array built after them holds the loaded
            // samples rather than the initial placeholders.
            this.pSample_SparkleFXNew1 = this.GetPhantomSample("SND_SparkleFXNew1");
            this.pSample_SparkleFXNew2 = this.GetPhantomSample("SND_SparkleFXNew2");
            this.pSample_SparkleFXNew3 = this.GetPhantomSample("SND_SparkleFXNew3");
            this.pSample_TriggerHitNoVocals = this.GetPhantomSample("SND_TriggerHitNoVocals");
            this.pSample_VibrationFXLow2 = this.GetPhantomSample("SND_VibrationFXLow2");
            // This is the last single-field assignment. Every field must be set before the arrays
            // below are built.
            this.pSample_VibrationFXLow3 = this.GetPhantomSample("SND_VibrationFXLow3");

            // The arrays are built only after all fields are reassigned. An array element captures
            // the field's reference at creation time, so building it earlier would store the
            // placeholder instances from the field initializers. Those would stay in the array
            // even after the fields were reassigned.
            this.pSamples_ImpactHits = new PhantomSample[] { pSample_ImpactHit1wVerb, pSample_ImpactHit2wVerb, pSample_ImpactHit3wVerb };
            // Index 0 is SparkleFXNew1, index 2 is SparkleFXNew3. A random pick over the length of
            // 3 therefore covers every variant.
            this.pSamples_SparkleFX = new PhantomSample[] { pSample_SparkleFXNew1, pSample_SparkleFXNew2, pSample_SparkleFXNew3 };
            // There are eight elements, so valid indices are 0 to 7. A multiplier level n maps to
            // index n - 1; for example, level 4 reads index 3, MultiplierLevel4_8vb, and level 8
            // reads index 7, MultiplierLevel8. An index of 8 or more is outside the array.
            this.pSample_MultiplierLevels = new PhantomSample[] { pSample_MultiplierLevel1_8vb, pSample_MultiplierLevel2_8vb, pSample_MultiplierLevel3_8vb, pSample_MultiplierLevel4_8vb, pSample_MultiplierLevel5_8vb, pSample_MultiplierLevel6_8vb, pSample_MultiplierLevel7_8vb, pSample_MultiplierLevel8 };
            // Five elements in the order Nice, Awesome, Excellent, Fantastic, Outstanding, so
            // valid indices are 0 to 4. The other seven YouAre samples and all BW single-word
            // samples are reachable only through their own fields.
            this.pSample_YouAreSounds = new PhantomSample[] { pSample_en_US_BW_YouAreNiceREV3, pSample_en_US_BW_YouAreAwesomeREV2, pSample_en_US_BW_YouAreExcellentREV2, pSample_en_US_BW_YouAreFantasticREV2, pSample_en_US_BW_YouAreOutstandingREV2 };
        }
    }
}
