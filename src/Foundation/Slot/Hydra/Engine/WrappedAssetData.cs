using System;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// An asset that the loader builds into an object of the given type (a particle system or an
	/// animated composition) from the file, drawn for a view of the given size when one is given.
	/// The name is the asset's key; the file defaults to it.
	/// </summary>
	public class WrappedAssetData : AssetData
	{
		public Type wrappedType { get; private set; }
		public int viewWidth { get; private set; }
		public int viewHeight { get; private set; }

		public WrappedAssetData(string name, Type type) : this(name, name, type, 0, 0) { }

		public WrappedAssetData(string name, string filePath, Type type) : this(name, filePath, type, 0, 0) { }

		public WrappedAssetData(string name, Type type, int viewWidth, int viewHeight) : this(name, name, type, viewWidth, viewHeight) { }

		public WrappedAssetData(string name, string filePath, Type type, int viewWidth, int viewHeight) : base(name, filePath, AssetType.Wrapped)
		{
			wrappedType = type;
			this.viewWidth = viewWidth;
			this.viewHeight = viewHeight;
		}
	}

	/// <summary>
	/// A JSON atlas (the frames of a sprite sheet) loaded as text.
	/// </summary>
	public class JsonAssetData : AssetData
	{
		public JsonAssetData(string name) : base(name, AssetType.Text) { }
	}

	public static class AssetMapHelper
	{
		/// <summary>
		/// The frame names of an animation: the base name followed by the frame number from 00.
		/// </summary>
		public static string[] CreateStringArrayForAsset(string baseName, int count)
		{
			string[] names = new string[count];
			for (int i = 0; i < count; i++)
			{
				names[i] = baseName + i.ToString("00");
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
