/*
 * Asset bundle service whose downloads can all be cancelled together, whose bundles can be deleted
 * by manifest, and whose client and slot URLs are set separately.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;

namespace RENNOTIA.Client
{
	public interface ISGAssetBundleService : IDisposable, ISGLogging, ISGMonoBehaviourService, ISGService, ISGMonoBehaviour, ISGJsonReference
	{
		void CancelAllDownloads();
		void Delete(SGBaseAssetBundleManifest bundle);
		void SetClientUrl(string url);
		void SetSlotUrl(string url);
	}
}
