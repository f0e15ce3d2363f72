/*
 * Pluggable module that reads a manifest cached at a path and writes one there, returns the
 * manifest that results from a current and an updated one, and loads or unloads bundles and
 * assets.
 */
using System.Collections;

namespace RENNOTIA.Client
{	
	public interface ISGAssetServiceModule
	{	
		SGAssetServiceManifest LoadCachedManifest(string cachePath);
		void CacheManifest(SGAssetServiceManifest manifest, string cachePath);
		SGAssetServiceManifest HandleManifestUpdated(SGAssetServiceManifest current, SGAssetServiceManifest updated);
		void Load(SGAssetBundleManifest bundleManifest);
		/// <summary>
		/// Unlike the bundle overload, this one returns an IEnumerator, so it can run as a
		/// coroutine through StartCoroutine.
		/// </summary>
		IEnumerator Load(SGAssetManifest assetManifest);
		void Unload(SGAssetManifest assetManifest);
	}
}
