/*
 * Root client contract that combines a service provider, a broadcaster and a coroutine runner. It
 * also exposes the player, build and version identity, environment and platform, source-control
 * fields, and typed accessors for core services.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
	public interface ISGClient : IDisposable, ISGServiceProvider, ISGBroadcaster, ISGMonoBehaviour
	{
		ISGPlayer Player { get; }
		string ProductName { get; }
		string BundleIdentifier { get; }
        string Version { get; }
        int ShortVersion { get; }
        int BuildNumber { get; }
		int AndroidBundleVersionCode { get; }
        /// <summary>
        /// BuildTarget has only android and ios, while Platform also has kindle. The two values
        /// they share have the same numbers, 0 and 1.
        /// </summary>
        SGClientBuildTarget BuildTarget { get; }
		SGEnvironment Environment { get; }
		SGClientPlatform Platform { get; }

		string Repository { get; }
        string Fork { get; }
		string Branch { get; }
		string BranchBuildID { get; }

		/// <summary>
		/// Write-only, so the current sleep-timer setting can't be read back here.
		/// </summary>
		bool SuspendDeviceSleepTimer { set; }

		ISGSerializationService Serializer { get; }
		ISGCompressionService Compression { get; }
		ISGSlotGameService Slots { get; }
		ISGServerService Server { get; }
		ISGLoggingService Logger { get; }
		ISGDeviceService Device { get; }		
		ISGAssetService Assets { get; }
		ISGAssetBundleService AssetBundles { get; }
	}
}
