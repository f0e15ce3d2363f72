namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// A JSON atlas (the frames of a sprite sheet) loaded as text.
	/// </summary>
	public class JsonAssetData : AssetData
	{
		public JsonAssetData(string name) : base(name, AssetType.Text) { }
	}
}
