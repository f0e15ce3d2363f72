using System;

namespace RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.LuauLoot
{
    /// <summary>
    /// Holds every handle loaded from the LuauLoot.unity3d bundle. The fields stay at their
    /// defaults until InitializeAssets runs.
    /// </summary>
    public class LuauLootAssetMap : AssetMap
    {
        /* Textures */
		public PhantomTexture[] pTextures_HelpPage = new PhantomTexture[3];

        public PhantomTexture pTexture_ReelPlateDrawable;
        public PhantomTexture pTexture_FreeSpinReelPlateDrawable;
        public PhantomTexture pTexture_Logo;
        public PhantomTexture pTexture_FreeSpinsAwardedOverlay;
        public PhantomTexture pTexture_TallyScreenOverlay;
        public PhantomTexture pTexture_CreditsWon;
        public PhantomTexture pTexture_FSAwarded;

		/* Tilemaps */
        public PhantomTileMap pTileMap_MainStaticSymbols;
        public PhantomTileMap pTileMap_FreeStaticSymbols;
        public PhantomTileMap pTileMap_BaseBonusAnim;
        public PhantomTileMap pTileMap_TouchToStart;
        public PhantomTileMap pTileMap_ReelCover;
        public PhantomTileMap pTileMap_InfoTexts;

		/* Animating Tilemaps */
        public AnimatingTileMap[] pAnimTilemap_Main;
        public AnimatingTileMap[] pAnimTilemap_Free;
        public AnimatingTileMap   pAnimTilemap_TouchToStart;

        /* Sounds */
		public PhantomSample pSample_LL_Bonus_Trig1 = new PhantomSample();

		public PhantomSample pSample_LL_Bonus_Trig3 = new PhantomSample();

		public PhantomSample pSample_LL_Bonus_Trig5 = new PhantomSample();

		public PhantomSample pSample_LL_Start = new PhantomSample();

		public PhantomSample pSample_LUAUEND = new PhantomSample();

		public PhantomSample pSample_LuauMain = new PhantomSample();

		public PhantomSample pSample_LUAUPERC = new PhantomSample();

        /* Fonts */

        public PhantomFont pFont_SpinsAwarded;
        public PhantomFont pFont_Tally;

        /* Unity Screen Coordinate Maps */

        public CoordLoader coordLoader_LL;

        /* Math Data */

        public MathLoader mathLoader_LL;
      
        public LuauLootAssetMap(Atlas atlas) : base(atlas)
        {
        }

        /// <summary>
        /// Every key looked up in InitializeAssets must be registered here. For example,
        /// "SND_LL_Bonus_Trig1" is added below and fetched by GetPhantomSample. Renaming a key
        /// means changing both places.
        /// </summary>
        protected override void InitAssetConfigs()
        {
            AssetConfig config = new AssetConfig("LuauLoot.unity3d");

            config.AddFileToLoad(new JsonAssetData("Alpha1"));

            config.AddFileToLoad(new JsonAssetData("NonAlpha1"));
            config.AddFileToLoad(new JsonAssetData("NonAlpha2"));
            config.AddFileToLoad(new JsonAssetData("NonAlpha3"));
            config.AddFileToLoad(new JsonAssetData("NonAlpha4"));
            config.AddFileToLoad(new JsonAssetData("NonAlpha5"));
            config.AddFileToLoad(new JsonAssetData("NonAlpha6"));

            // "Fonts1" is the name GetPhantomFont reads both fonts from.
            config.AddFileToLoad(new JsonAssetData("Fonts1"));

            config.AddFileToLoad(new AssetData("SND_LL_Bonus_Trig1", "LL_Bonus_Trig1", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_LL_Bonus_Trig3", "LL_Bonus_Trig3", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_LL_Bonus_Trig5", "LL_Bonus_Trig5", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_LL_Start", "LL_Start", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_LUAUEND", "LUAUEND", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_LuauMain", "LuauMain", AssetType.Audio));
            config.AddFileToLoad(new AssetData("SND_LUAUPERC", "LUAUPERC", AssetType.Audio));

            // These names are the ones passed to GetCoordLoader and GetMathLoader at the end of
            // InitializeAssets.
            config.AddFileToLoad(new AssetData("LuauLootUnityScreenCoords", AssetType.Text));
            config.AddFileToLoad(new AssetData("LuauLootMathData", AssetType.Text));

            // A single config, so every file above belongs to the one bundle.
            assetConfigs.Add(config);
        }

        /// <summary>
        /// Order matters here: tile maps must be assigned before the AnimatingTileMap constructors
        /// that take them. Arguments are read at call time, so a map built later would be passed as
        /// null.
        /// </summary>
        protected override void InitializeAssets()
        {
            int i;


            // Builds "Page01" to "Page03". Past 9 pages the fixed "0" prefix would give names like
            // "Page010".
            for (i = 0; i < 3; i++)
            {
				pTextures_HelpPage[i] = GetPhantomTextureFromJSON("Page0" + (i+1).ToString(), 1280, 720);
			}

            // Every texture is requested at 1280x720.
            pTexture_ReelPlateDrawable = GetPhantomTextureFromJSON("BaseReelPlate", 1280, 720);
            pTexture_FreeSpinReelPlateDrawable = GetPhantomTextureFromJSON("FSReelPlate", 1280, 720);
            pTexture_FreeSpinsAwardedOverlay = GetPhantomTextureFromJSON("FreeSpinsAwarded", 1280, 720);
            pTexture_TallyScreenOverlay = GetPhantomTextureFromJSON("TallyBackground", 1280, 720);
            pTexture_CreditsWon = GetPhantomTextureFromJSON("CreditsWon", 1280, 720);
            // Uses the same texture name as pTexture_FreeSpinsAwardedOverlay.
            pTexture_FSAwarded = GetPhantomTextureFromJSON("FreeSpinsAwarded", 1280, 720);
            
            pTexture_Logo = GetPhantomTextureFromJSON("Infotext_04", 1280, 720);

            // The order follows the SYMBOL_* constants, Wild 0 through Bonus 10. The third
            // argument of each pAnimTilemap_Main entry uses the same index, so keep all three in
            // step.
            string[] kaPathsBaseStaticSymbol = {
                     "BaseWild", "BaseSurfers", "BaseHulaGirl", "BaseLei", "BaseParrots", "BaseTiki", "BaseCoconuts", "BaseShell", "BaseMango","BasePineapple", "BaseBonus"
            };

            // Same symbol order as the base set. Some names differ in form (FSSurfer and
            // BaseSurfers, FSCoconut and BaseCoconuts), and each must match its atlas entry
            // exactly.
            string[] kaPathsFreeStaticSymbol = {
                     "FSWild", "FSSurfer", "FSHulaGirl", "FSLei", "FSParrots", "FSTiki", "FSCoconut", "FSShell", "FSMango","FSPineapple", "FSBonus"
            };

            // Six entries for three images, each name listed twice.
            string[] kaPathsInfoText = { "Infotext_01", "Infotext_01", "Infotext_02", "Infotext_02", "Infotext_03", "Infotext_03" };
            // These sizes set the frame counts: 7 reel-cover frames, 11 touch-to-start frames and
            // 31 bonus frames.
            string[] kaPathsBaseFreeSpinReelCover = new string[7];
            string[] kaPathsTouchToStart = new string[11];

            string[] kaPathsBaseBonusAnim = new string[31];

            // Gives "BaseBonus_01" to "BaseBonus_31". Indices below 9 add a leading zero so that 1
            // to 9 become two digits.
            for (i = 0; i < kaPathsBaseBonusAnim.Length; i++)
            {
                if (i < 9)
                {
                    kaPathsBaseBonusAnim[i] = "BaseBonus_0" + (i + 1);

                }
                else
                {
                    kaPathsBaseBonusAnim[i] = "BaseBonus_" + (i + 1);
                }
            }




            // Gives "FSTikiAnim_01" to "FSTikiAnim_07". The unpadded branch only applies if the
            // array grows past 9 entries.
            for (i = 0; i < kaPathsBaseFreeSpinReelCover.Length; i++)
            {
                if (i < 9)
                {
                    kaPathsBaseFreeSpinReelCover[i] = "FSTikiAnim_0" + (i + 1);

                }
                else
                {
                    kaPathsBaseFreeSpinReelCover[i] = "FSTikiAnim_" + (i + 1);

                }
            }

            // Gives "TouchToStartAnim_01" to "TouchToStartAnim_11". Frames 10 and 11 come from the
            // unpadded branch.
            for (i = 0; i < kaPathsTouchToStart.Length; i++)
            {
                if (i < 9)
                {
                    kaPathsTouchToStart[i] = "TouchToStartAnim_0" + (i + 1);

                }
                else
                {
                    kaPathsTouchToStart[i] = "TouchToStartAnim_" + (i + 1);

                }
            }
            // Built only after the name arrays above are filled.
            pTileMap_InfoTexts = GetPhantomTileMap(kaPathsInfoText);

            pTileMap_ReelCover = GetPhantomTileMap(kaPathsBaseFreeSpinReelCover);
            pTileMap_TouchToStart = GetPhantomTileMap(kaPathsTouchToStart);

            // The touch-to-start map is passed as both the static and the animated source. It
            // needs pTileMap_TouchToStart assigned just above.
            pAnimTilemap_TouchToStart = new AnimatingTileMap(
               pTileMap_TouchToStart, /* PhantomTileMap */
               pTileMap_TouchToStart,
               7,        /* Frames per Row up to kiCloseRow */
               7,        /* Close Row for this animation */
               9,        /* Number of Rows in this animation */
               3.0f,     /* frames per second */
               true,     /* Row shifting? */
               0.0f,      /* delay between cycles */
               7,
               7
          );

            // The second argument is a name prefix within the "Fonts1" data.
            pFont_SpinsAwarded = GetPhantomFont("Fonts1", "SpinsAwardedFont_");
            pFont_Tally = GetPhantomFont("Fonts1", "TallyFont_");

            // These must stay above the pAnimTilemap_Main and pAnimTilemap_Free constructors,
            // which take them as arguments.
            pTileMap_MainStaticSymbols = GetPhantomTileMap(kaPathsBaseStaticSymbol);
            pTileMap_FreeStaticSymbols = GetPhantomTileMap(kaPathsFreeStaticSymbol);
            // Must be assigned before pAnimTilemap_Main[10], which uses it as its animation map.
            pTileMap_BaseBonusAnim = GetPhantomTileMap(kaPathsBaseBonusAnim);

            // One entry per symbol, 11 in all. The array index equals the third argument and the
            // SYMBOL_* value. Entries 0 to 9 pass no animation map and zero rows.
            pAnimTilemap_Main = new AnimatingTileMap[11];
            pAnimTilemap_Main[0] = new AnimatingTileMap(
                pTileMap_MainStaticSymbols, /* PhantomTileMap */
                null,    /* PhantomTileMap */
                0,        /* Frames per Row up to kiCloseRow */
                0,        /* Close Row for this animation */
                0,        /* Number of Rows in this animation */
                16.0f     /* frames per second */
           );

            pAnimTilemap_Main[1] = new AnimatingTileMap(
                pTileMap_MainStaticSymbols, /* PhantomTileMap */
                null,    /* PhantomTileMap */
                1,        /* Frames per Row up to kiCloseRow */
                0,        /* Close Row for this animation */
                0,        /* Number of Rows in this animation */
                16.0f     /* frames per second */
           );
            pAnimTilemap_Main[2] = new AnimatingTileMap(
               pTileMap_MainStaticSymbols, /* PhantomTileMap */
               null,    /* PhantomTileMap */
               2,        /* Frames per Row up to kiCloseRow */
               0,        /* Close Row for this animation */
               0,        /* Number of Rows in this animation */
               16.0f     /* frames per second */
          );
            pAnimTilemap_Main[3] = new AnimatingTileMap(
               pTileMap_MainStaticSymbols, /* PhantomTileMap */
               null,    /* PhantomTileMap */
               3,        /* Frames per Row up to kiCloseRow */
               0,        /* Close Row for this animation */
               0,        /* Number of Rows in this animation */
               16.0f     /* frames per second */
          );
            pAnimTilemap_Main[4] = new AnimatingTileMap(
               pTileMap_MainStaticSymbols, /* PhantomTileMap */
               null,    /* PhantomTileMap */
               4,        /* Frames per Row up to kiCloseRow */
               0,        /* Close Row for this animation */
               0,        /* Number of Rows in this animation */
               16.0f     /* frames per second */
          );
            pAnimTilemap_Main[5] = new AnimatingTileMap(
               pTileMap_MainStaticSymbols, /* PhantomTileMap */
               null,    /* PhantomTileMap */
               5,        /* Frames per Row up to kiCloseRow */
               0,        /* Close Row for this animation */
               0,        /* Number of Rows in this animation */
               16.0f     /* frames per second */
          );
            pAnimTilemap_Main[6] = new AnimatingTileMap(
               pTileMap_MainStaticSymbols, /* PhantomTileMap */
               null,    /* PhantomTileMap */
               6,        /* Frames per Row up to kiCloseRow */
               0,        /* Close Row for this animation */
               0,        /* Number of Rows in this animation */
               16.0f     /* frames per second */
          );

            pAnimTilemap_Main[7] = new AnimatingTileMap(
                pTileMap_MainStaticSymbols, /* PhantomTileMap */
                null,    /* PhantomTileMap */
                7,        /* Frames per Row up to kiCloseRow */
                0,        /* Close Row for this animation */
                0,        /* Number of Rows in this animation */
                16.0f     /* frames per second */
           );

            pAnimTilemap_Main[8] = new AnimatingTileMap(
                pTileMap_MainStaticSymbols, /* PhantomTileMap */
                null,    /* PhantomTileMap */
                8,        /* Frames per Row up to kiCloseRow */
                0,        /* Close Row for this animation */
                0,        /* Number of Rows in this animation */
                16.0f     /* frames per second */
           );

            pAnimTilemap_Main[9] = new AnimatingTileMap(
                pTileMap_MainStaticSymbols, /* PhantomTileMap */
                null,    /* PhantomTileMap */
                9,        /* Frames per Row up to kiCloseRow */
                0,        /* Close Row for this animation */
                0,        /* Number of Rows in this animation */
                16.0f     /* frames per second */
           );

            // Bonus, at index 10, is the only base entry given an animation map. It passes 30 rows
            // against the 31 bonus frame names built above.
            pAnimTilemap_Main[10] = new AnimatingTileMap(
                pTileMap_MainStaticSymbols, /* PhantomTileMap */
                pTileMap_BaseBonusAnim,    /* PhantomTileMap */
                10,        /* Frames per Row up to kiCloseRow */
                0,        /* Close Row for this animation */
                30,        /* Number of Rows in this animation */
                16.0f,     /* frames per second */
                false,     /* Row shifting? */
                0.0f,      /* delay between cycles */
                0,
                0
           );


            // Same layout over the free-spin symbols. Every entry here, Bonus included, passes no
            // animation map.
            pAnimTilemap_Free = new AnimatingTileMap[11];
            pAnimTilemap_Free[0] = new AnimatingTileMap(
                pTileMap_FreeStaticSymbols, /* PhantomTileMap */
                null,    /* PhantomTileMap */
                0,        /* Frames per Row up to kiCloseRow */
                0,        /* Close Row for this animation */
                0,        /* Number of Rows in this animation */
                16.0f     /* frames per second */ 
           );
            pAnimTilemap_Free[1] = new AnimatingTileMap(
                 pTileMap_FreeStaticSymbols, /* PhantomTileMap */
                 null,    /* PhantomTileMap */
                 1,        /* Frames per Row up to kiCloseRow */
                 0,        /* Close Row for this animation */
                 0,        /* Number of Rows in this animation */
                 16.0f     /* frames per second */
            );
            pAnimTilemap_Free[2] = new AnimatingTileMap(
                pTileMap_FreeStaticSymbols, /* PhantomTileMap */
                null,    /* PhantomTileMap */
                2,        /* Frames per Row up to kiCloseRow */
                0,        /* Close Row for this animation */
                0,        /* Number of Rows in this animation */
                16.0f     /* frames per second */
           );
            pAnimTilemap_Free[3] = new AnimatingTileMap(
                pTileMap_FreeStaticSymbols, /* PhantomTileMap */
                null,    /* PhantomTileMap */
                3,        /* Frames per Row up to kiCloseRow */
                0,        /* Close Row for this animation */
                0,        /* Number of Rows in this animation */
                16.0f     /* frames per second */
          );
            pAnimTilemap_Free[4] = new AnimatingTileMap(
                pTileMap_FreeStaticSymbols, /* PhantomTileMap */
                null,    /* PhantomTileMap */
                4,        /* Frames per Row up to kiCloseRow */
                0,        /* Close Row for this animation */
                0,        /* Number of Rows in this animation */
                16.0f     /* frames per second */
          );

            pAnimTilemap_Free[5] = new AnimatingTileMap(
               pTileMap_FreeStaticSymbols, /* PhantomTileMap */
               null,    /* PhantomTileMap */
               5,        /* Frames per Row up to kiCloseRow */
               0,        /* Close Row for this animation */
               0,        /* Number of Rows in this animation */
               16.0f     /* frames per second */
         );

            pAnimTilemap_Free[6] = new AnimatingTileMap(
               pTileMap_FreeStaticSymbols, /* PhantomTileMap */
               null,    /* PhantomTileMap */
               6,        /* Frames per Row up to kiCloseRow */
               0,        /* Close Row for this animation */
               0,        /* Number of Rows in this animation */
               16.0f     /* frames per second */
         );

            pAnimTilemap_Free[7] = new AnimatingTileMap(
               pTileMap_FreeStaticSymbols, /* PhantomTileMap */
               null,    /* PhantomTileMap */
               7,        /* Frames per Row up to kiCloseRow */
               0,        /* Close Row for this animation */
               0,        /* Number of Rows in this animation */
               16.0f     /* frames per second */
         );

            pAnimTilemap_Free[8] = new AnimatingTileMap(
               pTileMap_FreeStaticSymbols, /* PhantomTileMap */
               null,    /* PhantomTileMap */
               8,        /* Frames per Row up to kiCloseRow */
               0,        /* Close Row for this animation */
               0,        /* Number of Rows in this animation */
               16.0f     /* frames per second */
         );

            pAnimTilemap_Free[9] = new AnimatingTileMap(
               pTileMap_FreeStaticSymbols, /* PhantomTileMap */
               null,    /* PhantomTileMap */
               9,        /* Frames per Row up to kiCloseRow */
               0,        /* Close Row for this animation */
               0,        /* Number of Rows in this animation */
               16.0f     /* frames per second */
         );

            pAnimTilemap_Free[10] = new AnimatingTileMap(
               pTileMap_FreeStaticSymbols, /* PhantomTileMap */
               null,    /* PhantomTileMap */
               10,        /* Frames per Row up to kiCloseRow */
               0,        /* Close Row for this animation */
               0,        /* Number of Rows in this animation */
               16.0f     /* frames per second */
         );

			// Each key must match one registered in InitAssetConfigs.
			pSample_LL_Bonus_Trig1 	= GetPhantomSample("SND_LL_Bonus_Trig1");
			pSample_LL_Bonus_Trig3 	= GetPhantomSample("SND_LL_Bonus_Trig3");
			pSample_LL_Bonus_Trig5 	= GetPhantomSample("SND_LL_Bonus_Trig5");
			pSample_LL_Start 		= GetPhantomSample("SND_LL_Start");
			pSample_LUAUEND 		= GetPhantomSample("SND_LUAUEND");
			pSample_LuauMain 		= GetPhantomSample("SND_LuauMain");
            pSample_LUAUPERC        = GetPhantomSample("SND_LUAUPERC");

            // These names must match the Text assets registered in InitAssetConfigs.
            coordLoader_LL = GetCoordLoader("LuauLootUnityScreenCoords");
            mathLoader_LL = GetMathLoader("LuauLootMathData");
        }
    }
}
