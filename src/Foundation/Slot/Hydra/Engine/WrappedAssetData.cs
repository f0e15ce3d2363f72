using System;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// An asset of a bundle that loads as an object of its own type (a particle system, a
	/// composition), at the given view size.
	/// </summary>
	public class WrappedAssetData : AssetData
	{
		public Type wrappedType;
		public int width;
		public int height;

		public WrappedAssetData(string name, Type type) : this(name, type, 1280, 720) { }

		public WrappedAssetData(string name, Type type, int width, int height) : base(name, AssetType.Wrapped)
		{
			wrappedType = type;
			this.width = width;
			this.height = height;
		}
	}
}
