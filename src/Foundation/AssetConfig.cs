namespace RENNOTIA.Foundation
{
    /// <summary>
    /// The assets that an asset map loads from one bundle.
    /// </summary>
    public class AssetConfig
    {
        public string bundleName;
        public PhantomArrayList<AssetData> filesToLoad = new PhantomArrayList<AssetData>();

        public AssetConfig(string bundleName)
        {
            this.bundleName = bundleName;
        }

        /// <summary>
        /// The asset is marked to come from this config's bundle.
        /// </summary>
        public void AddFileToLoad(AssetData assetData)
        {
            assetData.bundleToLoadFrom = bundleName;
            filesToLoad.Add(assetData);
        }
    }
}
