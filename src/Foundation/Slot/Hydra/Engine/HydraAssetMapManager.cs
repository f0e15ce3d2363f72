/*
 * Keeps a game's asset maps in add order; AreAllLoaded is true once every map reports Loaded, and
 * on an empty list, and UnloadAll forgets the maps, so they must be added again before another
 * LoadAll.
 */
namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The asset maps of a game, loaded and unloaded together.
	/// </summary>
	public class HydraAssetMapManager
	{
		private PhantomArrayList<AssetMap> maps = new PhantomArrayList<AssetMap>();

		public void Add(AssetMap map)
		{
			maps.Add(map);
		}

		public void LoadAll()
		{
			foreach (AssetMap map in maps)
			{
				map.Load();
			}
		}

		public bool AreAllLoaded()
		{
			foreach (AssetMap map in maps)
			{
				if (map.loadingState != LoadingState.Loaded)
				{
					return false;
				}
			}
			return true;
		}

		public void UnloadAll()
		{
			foreach (AssetMap map in maps)
			{
				map.Unload();
			}
			maps.Clear();
		}
	}
}
