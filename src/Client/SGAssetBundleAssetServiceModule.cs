/*
 * Loads and unloads AssetBundles and the assets inside them, and reads, writes and merges the
 * asset catalogue. The asset service calls it for every bundle and asset step. Loading is split by
 * type: a bundle loads at once from its cached file, while an asset loads over frames from a
 * bundle that must already be loaded. Unloading runs the other way, from an asset up through its
 * bundle and then that bundle's dependencies.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using System.IO;

namespace RENNOTIA.Client
{
    public class SGAssetBundleAssetServiceModule : SGClientObject<ISGClient>, ISGAssetServiceModule
    {
        public SGAssetBundleAssetServiceModule() : base() { }

        /// <summary>
        /// A bundle stays loaded while any of its assets or any bundle that depends on it is
        /// loaded. Once both are gone it unloads, then recurses into its dependencies so that
        /// bundles held only by this one can drop as well.
        /// </summary>
        protected virtual void UnloadAssetBundle(SGAssetBundleManifest bundle)
        {
            if (!bundle.IsLoaded)
                return;

            if (!bundle.HasAssetsLoaded && !bundle.HasDependantsLoaded)
            {
                Log(LogLevel.Trivial, ".:: Unloading AssetBundle '" + bundle.Name + "' ::.");
                // Unload(false) frees the bundle's data but keeps objects already loaded from it
                // alive.
                bundle.AssetBundle.Unload(false);
                bundle.AssetBundle = null;
                // Resetting progress marks the bundle as needing a reload before its assets can be
                // used again.
                bundle.LoadProgress = 0;

                foreach (var dep in bundle.Dependancies)
                    UnloadAssetBundle(dep);
            }
        }

        public virtual SGAssetServiceManifest LoadCachedManifest(string cachePath)
        {
            SGAssetServiceManifest manifest = null;
            if (File.Exists(cachePath))
            {
                var cacheContents = File.ReadAllText(cachePath);
                manifest = this.Client.Serializer.Deserialize<SGAssetServiceManifest>(cacheContents);
                if (manifest != null)
                    manifest.Setup();
            }
            return manifest;
        }

        public virtual void CacheManifest(SGAssetServiceManifest manifest, string cachePath)
        {
            var cacheContents = this.Client.Serializer.Serialize(manifest);
            File.WriteAllText(cachePath, cacheContents);
        }

        /// <summary>
        /// With the same revision, the current object is kept along with its loaded bundles and
        /// assets, and only the new asset-name map is taken. With no current catalogue or a
        /// different revision, the update replaces it entirely.
        /// </summary>
        public virtual SGAssetServiceManifest HandleManifestUpdated(SGAssetServiceManifest current, SGAssetServiceManifest updated)
        {
            if (current == null ||
                current.Revision != updated.Revision)
                return updated;

            current.ClientAssetMap = updated.ClientAssetMap;
            return current;
        }

        public virtual void Load(SGAssetBundleManifest bundleManifest)
        {
            if (!bundleManifest.IsLoaded)
            {
                Log(LogLevel.Trivial, ".:: Loading AssetBundle '" + bundleManifest.Name + "' ::.");
                // Reads only the local cache, so the bundle must already be downloaded. A null
                // result becomes an exception, which the caller reports as a failed request.
                bundleManifest.AssetBundle = AssetBundle.CreateFromFile(bundleManifest.CachePath);

                if (bundleManifest.AssetBundle == null)
                    throw new SGException("Failed to load cached AssetBundle '" + bundleManifest.Name + "' from path '" + bundleManifest.CachePath + "'.");
            }
        }

        public virtual IEnumerator Load(SGAssetManifest assetManifest)
        {
            Log(LogLevel.Trivial, ".:: Loading Asset '" + assetManifest.Name + "' ::.");

            // Requires the asset's bundle to be loaded first; the service runs all bundle loads
            // before any asset load.
            var request = assetManifest.Bundle.AssetBundle.LoadAsync(assetManifest.Name, typeof(UnityEngine.Object));

            while (!request.isDone)
            {
                yield return null;
                // Progress is copied after each frame's yield, so it trails the request by one
                // frame.
                assetManifest.LoadProgress = request.progress;
            }

            // A loaded object that is not a GameObject leaves Asset null. Progress is still set to
            // 1, which ends the service's progress polling either way.
            assetManifest.Asset = request.asset as GameObject;
            assetManifest.LoadProgress = 1;
        }

        public virtual void Unload(SGAssetManifest asset)
        {
            if (asset.Asset != null)
            {
                Log(LogLevel.Trivial, ".:: Unloading Asset '" + asset.Name + "' ::.");
                GameObject.DestroyObject(asset.Asset);
                asset.Asset = null;
            }

            // Progress is reset even if nothing was loaded, so a half-finished load reads as
            // unloaded.
            asset.LoadProgress = 0;

            if (!asset.Bundle.IsLoaded)
                return;

            // Gives the bundle a chance to unload now that one of its assets is gone.
            UnloadAssetBundle(asset.Bundle);
        }
    }
}
