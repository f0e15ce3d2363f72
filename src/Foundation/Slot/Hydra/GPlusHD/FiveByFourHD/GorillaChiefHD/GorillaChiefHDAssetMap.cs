/*
 * Lists GorillaChiefHD's math and coordinate text in its bundle, then builds one animation per
 * symbol and the coordinate and math loaders that the slot game reads.
 */
namespace RENNOTIA.Foundation.Slot.Hydra.GPlusHD.FiveByFourHD.GorillaChiefHD
{
	/// <summary>
	/// GorillaChiefHD's assets: its symbols (blank placeholders: the art is not in the repository),
	/// its screen coordinates and its math.
	/// </summary>
	public class GorillaChiefHDAssetMap : AssetMap
	{
		public AnimatingTileMap[] pAnims_Symbols;
		public CoordLoader pCoords;
		public MathLoader pMathLoader;

		public GorillaChiefHDAssetMap(Atlas atlas) : base(atlas) { }

		protected override void InitAssetConfigs()
		{
			AssetConfig config = new AssetConfig("GorillaChiefHD.unity3d");
			config.AddFileToLoad(new AssetData("GorillaChiefHD96MathData", AssetType.Text));
			config.AddFileToLoad(new AssetData("GorillaChiefHDCoords", AssetType.Text));
			assetConfigs.Add(config);
		}

		protected override void InitializeAssets()
		{
			pAnims_Symbols = new AnimatingTileMap[GorillaChiefHDSlotEnums.SYMBOL_COUNT];
			for (int i = 0; i < pAnims_Symbols.Length; i++)
			{
				PhantomTileMap tileMap = GetPhantomTileMap(new string[] { "Symbol" + i });
				// Each animation spans every frame of the symbol's tile map, from 0 to
				// GetNumFrames() - 1.
				pAnims_Symbols[i] = new AnimatingTileMap(tileMap, 0, tileMap.GetNumFrames() - 1, 16f);
			}
			// These names must match the text assets added in InitAssetConfigs.
			pCoords = GetCoordLoader("GorillaChiefHDCoords");
			pMathLoader = GetMathLoader("GorillaChiefHD96MathData");
		}
	}
}
