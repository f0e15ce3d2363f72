/*
 * Registers GiantsGold's bundle with its math and coordinate text assets, then, once the loader
 * reports done, fills the fields GiantsGoldSlotGame reads: one animating symbol per symbol ID, the
 * named rectangles and the math loader.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.ColossalHD.GiantsGold
{
	/// <summary>
	/// GiantsGold's assets: its symbols (blank placeholders: the art is not in the repository), its
	/// screen coordinates and its math.
	/// </summary>
	public class GiantsGoldAssetMap : AssetMap
	{
		public AnimatingTileMap[] pAnims_Symbols;
		public CoordLoader pCoords;
		public MathLoader pMathLoader;

		public GiantsGoldAssetMap(Atlas atlas) : base(atlas) { }

		protected override void InitAssetConfigs()
		{
			AssetConfig config = new AssetConfig("GiantsGold.unity3d");
			config.AddFileToLoad(new AssetData("GiantsGold96MathData", AssetType.Text));
			config.AddFileToLoad(new AssetData("GiantsGoldCoords", AssetType.Text));
			assetConfigs.Add(config);
		}

		protected override void InitializeAssets()
		{
			// Sized by SYMBOL_COUNT, so symbol IDs 0 to 10 each get the tile map named "Symbol"
			// plus the ID, and the game indexes this array by symbol ID.
			pAnims_Symbols = new AnimatingTileMap[GiantsGoldMathClass.SYMBOL_COUNT];
			for (int i = 0; i < pAnims_Symbols.Length; i++)
			{
				PhantomTileMap tileMap = GetPhantomTileMap(new string[] { "Symbol" + i });
				pAnims_Symbols[i] = new AnimatingTileMap(tileMap, 0, tileMap.GetNumFrames() - 1, 16f);
			}
			pCoords = GetCoordLoader("GiantsGoldCoords");
			pMathLoader = GetMathLoader("GiantsGold96MathData");
		}
	}
}
