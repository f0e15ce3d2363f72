/*
 * Checks the Hydra engine's math in two ways. Two games are opened from their views and spun once
 * on forced stops, and the symbols shown and the credits afterwards are compared with the wins of
 * the lines. The rest load math models from short math texts, single-quoted JSON read through
 * MathLoader. These check how PrepareReelProbsForSpin sets up each spin's strips (copied,
 * overlaid, made wild, restored or with placeholders filled) and the free-spin counts. Small
 * subclasses expose a protected field, fix a weight table, or guard InitMathVars.
 */
using System.Linq;
using RENNOTIA.Foundation;
using RENNOTIA.Foundation.Slot;
using RENNOTIA.Foundation.Slot.Hydra.Cascading.ExplodingPays;
using RENNOTIA.Foundation.Slot.Hydra.Colossal.Kiss;
using RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.LuauLoot;
using RENNOTIA.Foundation.Slot.Hydra.GPlus.FiveByThree.WrapAround.JackpotCanyon;
using RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD;
using RENNOTIA.Foundation.Slot.Hydra.MoneyBurst.Glitz;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.CreatureCollection;
using RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.MasterOfBeasts;
using UnityEngine;
using Xunit;

namespace RENNOTIA.Tests
{
    public class HydraMathTests : TestHost
    {
        /// <summary>
        /// The game as its bundle's view makes it (the client opens the same view), loaded, with
        /// credits to bet; it spins once on the stops given.
        /// </summary>
        static G OpenAndSpin<G>(string view, params int[] stops) where G : HydraReelSlotGame
        {
            EngineLoop.Reset();
            var game = ((GameObject)Object.Instantiate(Resources.Load<GameObject>(view))).GetComponent<G>();
            Assert.True(EngineLoop.RunUntil(() => game.bDoneLoadingAssets, 300));
            game.m_iCredits = 100000;
            var set = game.pListReelSets.At(0);
            // Each reel gets a one-element list holding its stop; SetReelsToCheat then makes the
            // next spin land on those stops.
            set.CheatAllReels(stops.Select(s => new[] { s }).ToArray());
            set.SetReelsToCheat();
            game.DoSpin();
            // The spin is over once the game is back to PLACING_BETS, by which time the win has
            // been added to the credits.
            Assert.True(EngineLoop.RunUntil(() => game.m_eGameState == GameStates.PLACING_BETS, 3000));
            return game;
        }

        [Fact]
        public void AGorillaChiefHDSpinOnForcedStopsPaysItsLines()
        {
            // Five reels of four rows, 8 lines: rows 1, 2, 3, 2, 1 show gorilla, gorilla, wild,
            // zebra (three gorillas, 50); rows 4, 3, 2, 3, 4 three fruits (5).
            var game = OpenAndSpin<GorillaChiefHDSlotGame>("GorillaChiefHD", 1, 11, 3, 0, 0);
            // Each pair is a reel and a row, following the line on rows 1, 2, 3, 2, 1.
            Assert.Equal(new[] { 1, 1, 0, 4, 10 }, new[] { (0, 1), (1, 2), (2, 3), (3, 2), (4, 1) }.Select(c => game.pListReelSets.At(0).GetSymbolImageIndex(c.Item1, c.Item2)));
            // 8 lines at 1 a line cost 8; the two lines pay 50 and 5, so 55.
            Assert.Equal(100000 - 8 + 55, game.m_iCredits);
        }

        [Fact]
        public void AGiantsGoldSpinOnForcedStopsPaysItsLines()
        {
            // The bottom row shows five 8s (100 a credit bet per line), the line on rows 3, 3, 2,
            // 3, 3 four 8s and a wild (100).
            var game = OpenAndSpin<GiantsGoldSlotGame>("GiantsGold", 0, 2, 4, 12, 2);
            Assert.Equal(new[] { 8, 8, 8, 8, 8 }, Enumerable.Range(0, 5).Select(r => game.pListReelSets.At(0).GetSymbolImageIndex(r, 3)));
            // 25 lines cost 25; the two lines pay 100 each, so 200.
            Assert.Equal(100000 - 25 + 200, game.m_iCredits);
        }

        // Five reels of three stops: the main strips, the free-spin ones.
        const string Main = "[[1, 2, 3], [4, 5, 6], [7, 8, 9], [1, 2, 3], [4, 5, 6]]";
        /// <summary>
        /// The same strips follow as arrays, so a strip copied unchanged from the text compares
        /// equal to them.
        /// </summary>
        const string Free = "[[3, 2, 1], [6, 5, 4], [9, 8, 7], [3, 2, 1], [6, 5, 4]]";
        static readonly int[][] MainStrips = { new[] { 1, 2, 3 }, new[] { 4, 5, 6 }, new[] { 7, 8, 9 }, new[] { 1, 2, 3 }, new[] { 4, 5, 6 } };
        static readonly int[][] FreeStrips = { new[] { 3, 2, 1 }, new[] { 6, 5, 4 }, new[] { 9, 8, 7 }, new[] { 3, 2, 1 }, new[] { 6, 5, 4 } };

        /// <summary>
        /// The math read from a math text as the games read theirs.
        /// </summary>
        static T Load<T>(T math, string json) where T : PhantomMathModel
        {
            // The loader must be set before InitMathVars, which reads the text through it.
            math.SetMathLoader(new MathLoader(json));
            math.InitMathVars();
            return math;
        }

        class CreatureCollectionStrips : CreatureCollection96Percent
        {
            /// <summary>
            /// Exposes the overlay entries the model keeps, indexed by reel set and then by reel.
            /// </summary>
            public int[][] Overlay(int set) { return iOverlayReelProbs[set]; }
        }

        // Kiss and MasterOfBeasts read their math text in InitMathVars, which the engine's math
        // models also run once when they are made, before a game gives them the text.
        class LoadedMasterOfBeasts : MasterOfBeastsMathClass
        {
            public override void InitMathVars() { if (mathLoader != null) base.InitMathVars(); }
        }

        class LoadedKiss : KissHydraMathClass
        {
            public override void InitMathVars() { if (mathLoader != null) base.InitMathVars(); }
        }

        [Fact]
        public void OriginalIPMathSetsUpEachSpinsStripsWithOverlaysThatFreeSpinsLeaveEmpty()
        {
            // Each reel has a pair of overlay entries; Free_Spins_Awarded is indexed by the count
            // of triggering symbols, so 4 gives 15.
            string json = "{'ReelProbs': {'Main': " + Main + ", 'Free': " + Free + ", 'Overlay': [[0, 21], [21, 0], [21, 21], [0, 0], [21, 0]]}, 'ValueTables': {'Free_Spins_Awarded': [0, 0, 0, 10, 15, 20]}}";
            var creatures = Load(new CreatureCollectionStrips(), json);
            creatures.PrepareReelProbsForSpin(false);
            Assert.Equal(MainStrips, creatures.iReelProbs[0]);
            // In the main game the fourth reel keeps the [0, 0] given in the text.
            Assert.Equal(new[] { 0, 0 }, creatures.Overlay(0)[3]);
            creatures.PrepareReelProbsForSpin(true);
            Assert.Equal(FreeStrips, creatures.iReelProbs[1]);
            // In free spins every reel's overlay reads [21, 21], whatever the text gave it.
            Assert.All(creatures.Overlay(1), reel => Assert.Equal(new[] { 21, 21 }, reel));
            // Master of Beasts reads the same text; its award for four symbols is entry 4 of
            // Free_Spins_Awarded.
            Assert.Equal(15, Load(new LoadedMasterOfBeasts(), json).GetNumberOfInitialFreeSpins(4));
        }

        class LuauLootOnReelsTwoAndFive : LuauLoot96Percent
        {
            public override void InitWeightTables()
            {
                // The base tables are built first; the double-wild table is then replaced by one
                // entry of weight 1, so every draw picks reels two and five.
                base.InitWeightTables();
                pwtDoubleFullReelWilds = new PhantomWeightTable();
                pwtDoubleFullReelWilds.Add(LuauLootSlotEnums.DFRW_TWO_FIVE, 1);
            }
        }

        [Fact]
        public void GPlusMathTurnsTheDrawnPairOfReelsWildInFreeSpins()
        {
            var luau = Load(new LuauLootOnReelsTwoAndFive(), "{'ReelProbs': {'Main': " + Main + ", 'Free': " + Free + "}}");
            luau.PrepareReelProbsForSpin(false);
            Assert.Equal(MainStrips, luau.iReelProbs[0]);
            luau.PrepareReelProbsForSpin(true);
            // Reels two and five, indexes 1 and 4, become all 0 in the free-spin set, while the
            // other reels keep their free strips.
            Assert.Equal(new[] { FreeStrips[0], new[] { 0, 0, 0 }, FreeStrips[2], FreeStrips[3], new[] { 0, 0, 0 } }, luau.iReelProbs[1]);
            // The text has no ValueTables, so 7 and 20 come from LuauLoot's own values.
            Assert.Equal(7, luau.GetNumberOfInitialFreeSpins(4));
            Assert.Equal(20, luau.GetNumberOfRetriggerFreeSpins(5));
        }

        [Fact]
        public void MoneyBurstMathRestoresItsThreeReelSetsBeforeEachSpin()
        {
            var glitz = Load(new GlitzMathClass(), "{'ReelProbs': {'Main': " + Main + ", 'Free': " + Free + "}}");
            // Sets 0 and 2 are altered so the check below shows all three sets copied back from
            // the text: main into sets 0 and 2, free into set 1.
            glitz.iReelProbs[0][0][0] = 12;
            glitz.iReelProbs[2][4][2] = 12;
            glitz.PrepareReelProbsForSpin(true);
            Assert.Equal(new[] { MainStrips, FreeStrips, MainStrips }, glitz.iReelProbs);
            Assert.Equal(20, glitz.GetNumberOfInitialFreeSpins(3));
            Assert.Equal(5, glitz.GetNumberOfRetriggerFreeSpins(1));
        }

        [Fact]
        public void ColossalMathFillsEachSpinsClumpPlaceholdersWithTheDrawnSymbols()
        {
            // Placeholders 19 to 22 on the five main reels, 50 to 57 on the colossal one; the
            // drawn entry 0 is 1 (shifted by the placeholder) and 24 in the main game, 7 and 40 in
            // free spins.
            string strips = "[[19, 2, 21], [3, 20, 4], [5, 6, 7], [8, 9, 10], [11, 12, 22], [50, 52, 13]]";
            // Each one-entry weight table always draws entry 0. A main placeholder becomes the
            // drawn symbol plus its distance from 19: 19 gives 1, 21 gives 3 and 22 gives 4, and
            // on the colossal reel 50 gives 24 and 52 gives 26. In free spins every placeholder
            // takes the drawn symbol unchanged, 7 or 40.
            var kiss = Load(new LoadedKiss(), "{'ReelProbs': {'Main': " + strips + ", 'Free': " + strips + "}, " +
                "'ValueTables': {'SmallArray_Symbol': [1, 9], 'LargeArray_Symbol': [24, 30], 'FSSmallArray_Symbol': [7], 'FSLargeArray_Symbol': [40], 'FreeSpins_TrigPay': [0, 0, 2, 10, 50], 'FreeSpins': [0, 0, 0, 10, 20, 50]}, " +
                "'WeightTables': {'SymbolChoice_Index': [[0, 1]], 'FSSymbolChoice_Index': [[0, 1]]}}");
            kiss.PrepareReelProbsForSpin(false);
            Assert.Equal(new[] { new[] { 1, 2, 3 }, new[] { 3, 2, 4 }, new[] { 5, 6, 7 }, new[] { 8, 9, 10 }, new[] { 11, 12, 4 }, new[] { 24, 26, 13 } }, kiss.iReelProbs[0]);
            kiss.PrepareReelProbsForSpin(true);
            Assert.Equal(new[] { new[] { 7, 2, 7 }, new[] { 3, 7, 4 }, new[] { 5, 6, 7 }, new[] { 8, 9, 10 }, new[] { 11, 12, 7 }, new[] { 40, 40, 13 } }, kiss.iReelProbs[1]);
            // FreeSpins is indexed by count too: entry 4 is 20.
            Assert.Equal(20, kiss.GetNumberOfRetriggerFreeSpins(4));
            Assert.True(kiss.IsBonusSymbol(48));
            // The scatter payout is the FreeSpins_TrigPay row as read.
            Assert.Equal(new[] { 0, 0, 2, 10, 50 }, kiss.GetScatterPayout(17));
        }

        [Fact]
        public void CascadingMathReadsItsStripsAndAddsFiveFreeSpinsForEachBonusSymbolPastSeven()
        {
            var pays = Load(new HydraExplodingPaysMathClass(), "{'ReelProbs': {'Main': " + Main + ", 'Free': " + Free + "}}");
            pays.PrepareReelProbsForSpin(false);
            Assert.Equal(new[] { MainStrips, FreeStrips }, pays.iReelProbs);
            Assert.Equal(8, pays.GetNumberOfInitialFreeSpins(4));
            // 9 symbols is two past seven, so the rule gives 2 × 5 = 10 more than seven would.
            Assert.Equal(30, pays.GetNumberOfInitialFreeSpins(9));
        }

        [Fact]
        public void WrapAroundMathRevealsASymbolFromTheMainOrFreeSpinWeights()
        {
            var canyon = Load(new JackpotCanyonMathModel(), "{'ReelProbs': {'Main': " + Main + ", 'Free': " + Free + "}, " +
                "'ValueTables': {'Free_Spins_Awarded': [0, 0, 0, 8, 12, 20]}, 'WeightTables': {'CLUMP_Symbol_Swap_BG': [[5, 1]], 'CLUMP_Symbol_Swap_FS': [[8, 1]]}}");
            // PrepareReelProbsForSpin is not called here: loading alone fills both sets from the
            // text.
            Assert.Equal(new[] { MainStrips, FreeStrips }, canyon.iReelProbs);
            // Each swap table holds one entry, so the reveal is 5 in the main game and 8 in free
            // spins.
            Assert.Equal((5, 8), (canyon.GetRevealSymbolIndex(false), canyon.GetRevealSymbolIndex(true)));
            // This is entry 4 of Free_Spins_Awarded.
            Assert.Equal(12, canyon.GetNumberOfRetriggerFreeSpins(4));
        }

        [Fact]
        public void KeyedMathReadsItsStripsFreeSpinsMultiplierAndEachSpinsRevealSymbolByItsKeys()
        {
            var gorilla = Load(new GorillaChiefHDMathModel(), "{'ReelProbs': {'Main': " + Main + "}, " +
                "'ValueTables': {'NumFreeSpins': [0, 0, 0, 8, 12, 20], 'FSMultiplier': [3]}, 'WeightTables': {'RevealSymbol': [[6, 1]]}}");
            gorilla.PrepareReelProbsForSpin(false);
            // The text gives only Main, and both sets come out as the main strips.
            Assert.Equal(new[] { MainStrips, MainStrips }, gorilla.iReelProbs);
            Assert.Equal(6, gorilla.GetRevealSymbol());
            // NumFreeSpins is indexed by count, so 3 gives 8 and 5 gives 20; the single entry of
            // FSMultiplier, 3, is the multiplier.
            Assert.Equal((8, 20), (gorilla.GetNumberOfInitialFreeSpins(3), gorilla.GetNumberOfRetriggerFreeSpins(5)));
            Assert.Equal(3, gorilla.GetFreeSpinMultiplier());
        }
    }
}
