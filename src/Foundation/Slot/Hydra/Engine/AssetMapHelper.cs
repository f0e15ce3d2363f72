namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// Names of numbered assets: the frames of an animation, the atlases of a group.
	/// </summary>
	public static class AssetMapHelper
	{
		/// <summary>
		/// The prefix numbered from 01 ("Page01", "Page02" ...).
		/// </summary>
		public static string[] CreateStringArrayForAsset(string prefix, int count)
		{
			string[] names = new string[count];
			for (int i = 0; i < count; i++)
			{
				names[i] = prefix + (i + 1).ToString("00");
			}
			return names;
		}

		/// <summary>
		/// The group's atlas text files, the prefix numbered from 1 ("Alpha1", "Alpha2").
		/// </summary>
		public static void AddJsonFilesToAssetConfig(AssetConfig config, string prefix, int count)
		{
			for (int i = 1; i <= count; i++)
			{
				config.AddFileToLoad(new AssetData(prefix + i, AssetType.Text));
			}
		}
	}
}
