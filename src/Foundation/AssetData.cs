using UnityEngine;

namespace RENNOTIA.Foundation
{
    /// <summary>
    /// This is the structure that contains all the data for an asset that needs to be loaded.
    /// This is useful to pass around on the functions and macro managers instead of what we
    /// used to have before : unique identifier, current file path, etc
    /// </summary>
    public class AssetData
    {
        /// <summary>
        /// Uses the path as both identifier and file path, so the two start equal until a caller
        /// changes one of them.
        /// </summary>
        public AssetData(string filePathAsIdentifier, AssetType assetType) : this(filePathAsIdentifier, filePathAsIdentifier, assetType)
        {
		}
		
		public AssetData(string uniqueIdentifier, string filePath, AssetType assetType)
        {
            this.uniqueIdentifier = uniqueIdentifier;
            this.filePath = filePath;
            this.assetType = assetType;

            // A new asset starts unloaded, with no loading method and an empty package name, so it
            // only equals other fresh entries with the same path and type.
            loadingType = LoadingType.None;
            bundleToLoadFrom = string.Empty;
            isLoaded = false;
        }
        /// <summary>
        /// This is the unique full path for this asset
        /// Ex:  /GUI_atlases/atlas_icons.prefab
        /// </summary>
        public string uniqueIdentifier { get; set; }
        public string filePath { get; set; }
        public AssetType assetType { get; set; }
        public LoadingType loadingType { get; set; }
        public string bundleToLoadFrom { get; set; }
        public bool isLoaded { get; set; }

        /// <summary>
        /// uniqueIdentifier and isLoaded are left out, so two entries for the same file, kind,
        /// method and package count as one even if their load state differs.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;

            AssetData toCompareWith = obj as AssetData;
            if ( toCompareWith != null &&
                 this.filePath == toCompareWith.filePath &&
                 this.assetType == toCompareWith.assetType &&
                 this.loadingType == toCompareWith.loadingType &&
                 this.bundleToLoadFrom == toCompareWith.bundleToLoadFrom)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Hashes the same four fields Equals compares, so equal entries land in the same bucket; a
        /// null filePath or bundleToLoadFrom throws here.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 13;
            hashCode = (hashCode * 7) + filePath.GetHashCode();
            hashCode = (hashCode * 7) + assetType.GetHashCode();
            hashCode = (hashCode * 7) + loadingType.GetHashCode();
            hashCode = (hashCode * 7) + bundleToLoadFrom.GetHashCode();

            return hashCode;
        }
    }
}
