using UnityEngine;

namespace RENNOTIA.Foundation.Slot.JadeElephant
{
    /// <summary>
    /// JadeElephant's fields and constants, which its asset coroutine fills, and the queueing of
    /// that coroutine. Its strips, pays and rules are not in the first commit: it plays the
    /// plainest data on 25 lines.
    /// </summary>
    public partial class JadeElephantSlotGame
    {
        /// <summary>The help screen's buttons, by slot in pTexture_HelpButtons.</summary>
        public enum GAME_HELP_BUTTON_DIRECTION { INDEX_BACK, INDEX_RETURN, INDEX_FORWARD }

        // The reel spin samples loop over this count and load slots 0 to 9, so it is 10; symbols 0
        // to 8 are named, and the tenth has no art.
        public const int JADE_ELEPHANT_SYMBOL_COUNT = 10;
        // The plates are 800 x 600 on 1024-wide sheets (0.78125 x 0.5859375).
        public const int SCREEN_WIDTH = 800;
        public const int SCREEN_HEIGHT = 600;
        public static int JadeElephantSlotGameBundleVersionShared = 1;
        public static int JadeElephantSlotGameBundleVersionMobile = 1;

        PhantomAssetBundle bundleShared;
        PhantomAssetBundle bundleMobile;

        Texture2D reelPlateTexture, freeSpinReelPlateTexture;
        Texture2D payglass1Texture, payglass2Texture, payglass3Texture, payglass4Texture;
        Texture2D t2d_BonusBkgd, t2d_TallyBG, t2d_PickMeterFont, t2d_FreeSpinSmallFont, t2d_CreditMeterFont, t2d_TallyFont;
        Texture2D t2d_MOBILE_HelpButtons;
        Texture2D[] t2d_Symbols;
        Texture2D[] t2d_BonusAssets = new Texture2D[3];
        Texture2D[] t2d_InfoTextOverlays = new Texture2D[3];
        Texture2D[] t2d_Anticipation = new Texture2D[3];
        Texture2D[] t2d_MOBILE_Kitty = new Texture2D[3];
        Texture2D[] t2d_MOBILE_Smoke = new Texture2D[6];

        PhantomTileMap[] tileMapFSSymbols = new PhantomTileMap[JADE_ELEPHANT_SYMBOL_COUNT];
        // Row 0 the plain reveal, row 1 its "_G" variant; a column per prize.
        PhantomTileMap[,] tileMapPrizeReveals = new PhantomTileMap[2, 10];
        PhantomTileMap pTileMap_WildReelAnim, pTileMap_KittySymbolAnim, pTileMap_WildSymbolAnim, pTileMap_RichSymbolAnim, pTileMap_BonusSymbolAnim;
        PhantomTileMap pTileMap_CoinExplosion, pTileMap_CoinSpin, pTileMap_CoinTile, pTileMap_Flash;
        PhantomTileMap pTileMap_Retrigger, pTileMap_InfoTextLogo, pTileMap_InfoTextScatter, pTileMap_InfoTextWild, pTileMap_FiveOfAKind;
        PhantomTileMap pTileMap_Anticipation, pTileMap_BonusHit, pTileMap_BonusDust;
        PhantomTileMap pTileMap_KittySmoke, pTileMap_SmokeElephant, pTileMap_SmokeMeterFreeSpins, pTileMap_SmokeMeterMultiplier;
        AnimatingAEComposition aeOpenTransition, aeCloseTransition;

        PhantomTexture pTexture_BonusBkgd, pTexture_TallyBG, pTexture_BonusTopMeter, pTexture_BonusTopMeterText;
        PhantomTexture pTexture_PickemCreditsTag, pTexture_PickemPicksRemainingTag, pTexture_GrayCoin, pTexture_ScatterCoinCreditsTexture, pTexture_Kitty;
        PhantomTexture[] pTexture_PickemText = new PhantomTexture[5];
        PhantomTexture[] pTexture_ScatterPaysText = new PhantomTexture[3];
        PhantomTexture[] pTexture_Elephants = new PhantomTexture[4];
        PhantomTexture[] pTexture_FSTopMeters = new PhantomTexture[4];
        PhantomTexture[] pTexture_HelpButtons = new PhantomTexture[3];

        PhantomSample pSample_CoinExplosion, pSample_CoinLeaveReel, pSample_CoinSpin, pSample_WildFirecracker, pSample_WildFirecracker2;
        PhantomSample anticipationSound, fiveOfAKindSample, m_pMenuButtonSound;
        PhantomSample pSample_ReelStop, pSample_FSReelStop, pSample_PrizeReveal, pSample_PickElephant, pSample_ElephantTrigger;
        PhantomSample pSample_FreeSpinMusic, pSample_PickemMusic, pSample_Welcome, pSample_Select3Elephants, pSample_SelectAnotherElephant;
        PhantomSample pSample_Scatter, pSample_FreeSpinReelSpin, pSample_BonusTally, pSample_DoorTransition, pSample_BonusBangup_END, pSample_BonusBangup_LOOP;
        PhantomSample[] pSample_BonusTrigs = new PhantomSample[5];
        PhantomSample[] pSample_ReelSpins = new PhantomSample[JADE_ELEPHANT_SYMBOL_COUNT];
        PhantomSample[] pSample_GoodLuck = new PhantomSample[6];
        PhantomSample[] pSample_Lines = new PhantomSample[12];

        public override void InitPreAssetVariables()
        {
            base.InitPreAssetVariables();
            tileMapSymbols = new PhantomTileMap[JADE_ELEPHANT_SYMBOL_COUNT];
        }

        public override void AddInitAssetBundlesMethods()
        {
            base.AddInitAssetBundlesMethods();
            base.InitCoroutineQueue.Add(this.InitAssetBundles());
        }
    }
}
