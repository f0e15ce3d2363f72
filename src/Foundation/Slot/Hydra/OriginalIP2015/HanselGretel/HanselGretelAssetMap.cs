/*
 * Names HanselGretel's assets and fetches them once the bundle is read. InitAssetConfigs lists the
 * bundle and its two text files, and InitializeAssets fetches the samples, the per-symbol
 * animations, the coordinates and the math by name. The text files' names are the same strings the
 * coordinate and math loaders are fetched by, so renaming one means renaming both.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.HanselGretel
{
	/// <summary>
	/// HanselGretel's assets: its symbols and sounds (blank placeholders: the art is not in the
	/// repository), its screen coordinates and its math.
	/// </summary>
	public class HanselGretelAssetMap : AssetMap
	{
		public PhantomSample pSample_BonusIntro, pSample_SecondChance;
		public PhantomSample[] pSamples_BothLaughs, pSamples_GretelLaughs, pSamples_GretelWheeeeee, pSamples_HanselLaughs, pSamples_HanselWheeeeee, pSamples_SymbolEat;
		public AnimatingTileMap[] pAnims_StaticSymbols;
		public CoordLoader pCoords;
		public MathLoader pMathLoader;

		public HanselGretelAssetMap(Atlas atlas) : base(atlas) { }

		protected override void InitAssetConfigs()
		{
			AssetConfig config = new AssetConfig("HanselGretel.unity3d");
			config.AddFileToLoad(new AssetData("HanselGretel96MathData", AssetType.Text));
			config.AddFileToLoad(new AssetData("HanselGretelCoords", AssetType.Text));
			assetConfigs.Add(config);
		}

		private PhantomSample[] GetSamples(string name, int count)
		{
			PhantomSample[] samples = new PhantomSample[count];
			for (int i = 0; i < count; i++)
			{
				// Names count from 1: GetSamples("BothLaugh", 2) asks for BothLaugh1 and
				// BothLaugh2.
				samples[i] = GetPhantomSample(name + (i + 1));
			}
			return samples;
		}

		protected override void InitializeAssets()
		{
			pSample_BonusIntro = GetPhantomSample("BonusIntro");
			pSample_SecondChance = GetPhantomSample("SecondChance");
			pSamples_BothLaughs = GetSamples("BothLaugh", 2);
			pSamples_GretelLaughs = GetSamples("GretelLaugh", 3);
			pSamples_GretelWheeeeee = GetSamples("GretelWheeeeee", 3);
			pSamples_HanselLaughs = GetSamples("HanselLaugh", 3);
			pSamples_HanselWheeeeee = GetSamples("HanselWheeeeee", 3);
			pSamples_SymbolEat = GetSamples("SymbolEat", 4);
			// Builds one animation per symbol id, Symbol0 to Symbol31, each running from its first
			// frame to its last at rate 16.
			pAnims_StaticSymbols = new AnimatingTileMap[HanselGretelSymbols.COUNT];
			for (int i = 0; i < pAnims_StaticSymbols.Length; i++)
			{
				PhantomTileMap tileMap = GetPhantomTileMap(new string[] { "Symbol" + i });
				pAnims_StaticSymbols[i] = new AnimatingTileMap(tileMap, 0, tileMap.GetNumFrames() - 1, 16f);
			}
			pCoords = GetCoordLoader("HanselGretelCoords");
			pMathLoader = GetMathLoader("HanselGretel96MathData");
		}
	}
}
