namespace RENNOTIA.Foundation.Slot.Hydra.StarTrek
{
	/// <summary>
	/// The StarTrek games' shared assets that the payline renderer reads through Instance, the map
	/// made last: the animated paybox and the one for specific-symbol wins (blank placeholders).
	/// </summary>
	public class HydraStarTrekAssetMap : AssetMap
	{
		public static HydraStarTrekAssetMap Instance;

		public AnimatingTileMap pAnim_Paybox, pAnim_HighpayPaybox;

		public HydraStarTrekAssetMap(Atlas atlas) : base(atlas)
		{
			Instance = this;
		}

		protected override void InitAssetConfigs()
		{
			assetConfigs.Add(new AssetConfig("HydraStarTrek.unity3d"));
		}

		protected override void InitializeAssets()
		{
			pAnim_Paybox = GetAnim("Paybox");
			pAnim_HighpayPaybox = GetAnim("HighpayPaybox");
		}

		private AnimatingTileMap GetAnim(string name)
		{
			PhantomTileMap tileMap = GetPhantomTileMap(new string[] { name });
			return new AnimatingTileMap(tileMap, 0, tileMap.GetNumFrames() - 1, 16f);
		}
	}
}
