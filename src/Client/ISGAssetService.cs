/*
 * Asset service that holds a manifest and its integer revision, reports whether a named asset is
 * loaded, and creates typed instances of named assets.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;

namespace RENNOTIA.Client
{
	public interface ISGAssetService : IDisposable, ISGLogging, ISGMonoBehaviourService, ISGService, ISGMonoBehaviour, ISGJsonReference
	{
		int ManifestRevision { get; }
		SGAssetServiceManifest Manifest { get; }
		bool IsLoaded(string asset);
		T CreateInstance<T>(string asset) where T : class;
	}
}
