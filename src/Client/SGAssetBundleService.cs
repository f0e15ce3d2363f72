/*
 * Downloads asset bundles one after another, stores them under the app's persistent data folder,
 * and keeps two JSON manifests, one for client bundles and one for slot bundles, that record which
 * version of each bundle is on disk. StartService picks the configuration for the client's
 * environment, builds the cache paths and manifests, and registers the two handlers. A service
 * manifest message checks each listed bundle against its cache manifest, and a bundle message
 * queues it; ProcessQueue then runs DoDownload for each bundle in turn. DoDownload first tries a
 * copy packed in Resources, then fetches over the WWW service with retries and an inactivity
 * timeout, decompressing where needed and recording the version once the file is written.
 * GetCachePath supplies the on-disk bundle path that install, lookup and delete all share.
 */
using Newtonsoft.Json;
using RENNOTIA.Foundation;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
    [JsonObject(MemberSerialization.OptIn)]
    public class SGAssetBundleService : SGMonoBehaviourService, ISGAssetBundleService
    {
        /// <summary>
        /// Per-environment settings read from JSON. Directory is joined straight onto the cache
        /// root and the Resources root without a separator, so it is expected to end in a slash.
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        protected class ConfigurationSettings
        {
            [JsonProperty("url")]
            public string Url { get; set; }

            [JsonProperty("cache_path")]
            public string Directory { get; private set; }

            [JsonProperty("cache_manifest_file")]
            public string CacheManifestFile { get; private set; }
        }

        /// <summary>
        /// Name-to-version record of the bundles on disk, persisted as JSON at FilePath. Every
        /// change made through CacheBundle or UnCacheBundle is written straight back with Save.
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        protected class CacheManifest
        {
            public CacheManifest(string filePath, ISGSerializationService serializer)
            {
                this.FilePath = filePath;
                this.Serializer = serializer;

                // Cuts off the file name to get the folder. FilePath must contain a '/', otherwise
                // LastIndexOf returns -1 and Substring throws; the paths built in StartService
                // always contain one.
                string path = this.FilePath.Substring(0, this.FilePath.LastIndexOf("/"));

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // Loading last means Cache is set before any lookup can run.
                this.Load();
            }

            /// <summary>
            /// Keys are bundle names, values are bundle versions.
            /// </summary>
            private IDictionary<string, int> m_cache;
            private IDictionary<string, int> Cache
            {
                get { return m_cache; }
                set { m_cache = value; }
            }

            private string FilePath { get; set; }
            private ISGSerializationService Serializer { get; set; }

            public bool IsBundleCached(SGBaseAssetBundleManifest bundle)
            {
                // A bundle counts as cached only when its name is present and the stored version
                // equals the bundle's current one, so a newer version in the service manifest
                // makes this false. Example: a stored entry lobby→3 and a bundle lobby at version
                // 4 give false.
                return this.Cache.ContainsKey(bundle.Name) && this.Cache[bundle.Name] == bundle.Version;
            }

            /// <summary>
            /// Moves an entry stored under a name without .unity3d or .ogv to the bundle's full
            /// name, recording the bundle's current version. Example: bundle intro.ogv at version 5
            /// with a stored intro→3 leaves intro.ogv→5 and saves. Replace strips the text anywhere
            /// in the name, not only at the end.
            /// </summary>
            public void RepairLegacyCache(SGBaseAssetBundleManifest bundle)
            {
                if (bundle.Name.EndsWith(".unity3d") || bundle.Name.EndsWith(".ogv"))
                {
                    string name = bundle.Name;
                    name = name.Replace(".unity3d", String.Empty);
                    name = name.Replace(".ogv", String.Empty);

                    if (this.Cache.ContainsKey(name))
                    {
                        this.Cache.Remove(name);
                        this.CacheBundle(bundle);
                    }
                }
            }

            public void CacheBundle(SGBaseAssetBundleManifest bundle)
            {
                this.Cache[bundle.Name] = bundle.Version;
                this.Save();
            }

            public void UnCacheBundle(SGBaseAssetBundleManifest bundle)
            {
                this.Cache.Remove(bundle.Name);
                this.Save();
            }

            private void Load()
            {
                // A missing file and one that fails to parse both leave an empty cache, so
                // IsBundleCached is then false for every bundle.
                if (File.Exists(this.FilePath))
                {
                    try
                    {
                        this.Cache = this.Serializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(this.FilePath));
                    }
                    catch (Exception)
                    {
                        this.Cache = new Dictionary<string, int>();
                    }
                }
                else
                {
                    this.Cache = new Dictionary<string, int>();
                }
            }

            private void Save()
            {
                // Recreates the folder if it is gone, so writing the file does not fail on a
                // missing directory.
                if (!Directory.GetParent(this.FilePath).Exists)
                {
                    Directory.CreateDirectory(Directory.GetParent(this.FilePath).FullName);
                }
                File.WriteAllText(this.FilePath, this.Serializer.Serialize(this.Cache));
            }
        }

        /// <summary>
        /// Seconds without download progress before an attempt is abandoned; each progress event
        /// starts the count again.
        /// </summary>
        private float m_timeout = 10f;

        /// <summary>
        /// Number of download attempts per bundle, including the first.
        /// </summary>
        [JsonProperty("retries")]
        private int m_retries = 3;

        [JsonProperty("client_configurations")]
        protected Dictionary<SGEnvironment, ConfigurationSettings> ClientConfigurations { get; private set; }

        [JsonProperty("slot_configurations")]
        protected Dictionary<SGEnvironment, ConfigurationSettings> SlotConfigurations { get; private set; }

        [JsonProperty("timeout")]
        public float Timeout
        {
            get { return m_timeout; }
            private set { m_timeout = value; }
        }

        public int Retries
        {
            get { return m_retries; }
            private set { m_retries = value; }
        }

        [JsonProperty("compression")]
        protected ISGCompressionService Compression { get; private set; }

        [JsonProperty("www")]
        protected ISGWWWService WWW { get; private set; }

        [JsonProperty("serializer")]
        protected ISGSerializationService Serializer { get; private set; }

        /// <summary>
        /// Bundles waiting for ProcessQueue; the one being downloaded has already been dequeued.
        /// </summary>
        private Queue<SGBaseAssetBundleManifest> Queue { get; set; }
        /// <summary>
        /// True while a ProcessQueue coroutine runs, so HandleAssetBundleDownload starts at most
        /// one.
        /// </summary>
        private bool Downloading { get; set; }

        private ConfigurationSettings ClientConfiguration { get; set; }
        private ConfigurationSettings SlotConfiguration { get; set; }

        protected CacheManifest ClientCache { get; private set; }
        protected CacheManifest SlotCache { get; private set; }

        protected string CacheDirectory { get; private set; }

        public override void StartService()
        {
            base.StartService();

            this.Queue = new Queue<SGBaseAssetBundleManifest>();

            // Root of both bundle caches; the trailing slash lets configuration directories be
            // appended directly.
            this.CacheDirectory = Application.persistentDataPath + "/AssetBundles/";

            // The dictionary indexer throws if a configuration has no entry for the current
            // environment.
            this.ClientConfiguration = this.ClientConfigurations[this.Client.Environment];
            this.SlotConfiguration = this.SlotConfigurations[this.Client.Environment];

            // Each manifest file sits beside the bundles it describes, at root + Directory +
            // BuildTarget + '/' + manifest file name.
            this.ClientCache = new CacheManifest(this.CacheDirectory + this.ClientConfiguration.Directory + this.Client.BuildTarget + "/" + this.ClientConfiguration.CacheManifestFile, this.Serializer);
            this.SlotCache = new CacheManifest(this.CacheDirectory + this.SlotConfiguration.Directory + this.Client.BuildTarget + "/" + this.SlotConfiguration.CacheManifestFile, this.Serializer);

            // Points PhantomAssetBundle at the same folder that GetCachePath uses for slot
            // bundles.
            PhantomAssetBundle.PersistentDataRelativePath = this.CacheDirectory + this.SlotConfiguration.Directory + this.Client.BuildTarget + "/";

            this.Add<SGAssetServiceManifest>(HandleAssetServiceManifest, uint.MaxValue);
            this.Add<SGBaseAssetBundleManifest>(HandleAssetBundleDownload, uint.MaxValue);
        }

        public void CancelAllDownloads()
        {
            // Marks every waiting bundle cancelled but leaves it in the queue, and DoDownload then
            // returns at once for each. The bundle already dequeued and downloading is not reached
            // by this loop.
            foreach (SGBaseAssetBundleManifest bundle in this.Queue)
            {
                bundle.Cancel();
            }
        }

        public void Delete(SGBaseAssetBundleManifest bundle)
        {
            // Client bundles are SGAssetBundleManifest; any other bundle type is tracked in the
            // slot manifest.
            if (bundle is SGAssetBundleManifest)
            {
                this.ClientCache.UnCacheBundle(bundle);
            }
            else
            {
                this.SlotCache.UnCacheBundle(bundle);
            }

            // CachePath is cleared before the file is removed, so the bundle no longer points at a
            // deleted file.
            bundle.CachePath = null;
            string file = this.GetCachePath(bundle);

            if (File.Exists(file))
            {
                File.Delete(file);
            }

            bundle.Cancel();
        }

        public void SetClientUrl(string url)
        {
            // Changes the shared configuration object, so every later GetDownloadUrl for client
            // bundles uses the new base.
            this.ClientConfiguration.Url = url;
        }

        public void SetSlotUrl(string url)
        {
            this.SlotConfiguration.Url = url;
        }

        /// <summary>
        /// Bundles that are already waiting or cached are ignored. A coroutine starts only when
        /// none is downloading; it takes the later bundles as each one finishes.
        /// </summary>
        protected void HandleAssetBundleDownload(SGBaseAssetBundleManifest bundle)
        {
            // Queue.Contains compares with the bundle type's Equals, so a bundle requested again
            // while waiting is queued once.
            if (this.Queue.Contains(bundle) || bundle.IsCached)
            {
                return;
            }

            this.Queue.Enqueue(bundle);

            if (!this.Downloading)
            {
                this.StartCoroutine(this.ProcessQueue());
            }
        }

        /// <summary>
        /// Keeps the device awake while bundles are processed, one at a time, and allows sleep
        /// again once the queue is empty.
        /// </summary>
        private IEnumerator ProcessQueue()
        {
            // Downloading is set before the first yield, so a request arriving while this runs
            // only enqueues.
            this.Downloading = true;
            this.Client.SuspendDeviceSleepTimer = true;
            while (this.Queue.Count > 0)
            {
                // Waiting on the nested coroutine keeps downloads strictly one at a time; a bundle
                // queued meanwhile is picked up by this same loop.
                yield return this.StartCoroutine(this.DoDownload(this.Queue.Dequeue()));
            }
            this.Client.SuspendDeviceSleepTimer = false;
            this.Downloading = false;
        }

        private void HandleAssetServiceManifest(SGAssetServiceManifest manifest)
        {
            // For each client bundle: fix legacy keys, then keep a manifest entry only if, with
            // CachePath set, the bundle reports itself cached; otherwise the entry is removed and
            // CachePath cleared, so the manifest no longer claims it.
            foreach (SGAssetBundleManifest bundle in manifest.ClientBundles.Values)
            {
                this.ClientCache.RepairLegacyCache(bundle);

                if (this.ClientCache.IsBundleCached(bundle))
                {
                    bundle.CachePath = this.GetCachePath(bundle);

                    if (!bundle.IsCached)
                    {
                        this.ClientCache.UnCacheBundle(bundle);
                        bundle.CachePath = null;
                    }
                }
            }

            // Slot bundles are optional in the service manifest; a null collection skips this
            // pass.
            if (manifest.SlotBundles != null)
            {
                foreach (SGSlotAssetBundleManifest bundle in manifest.SlotBundles.Values)
                {
                    this.SlotCache.RepairLegacyCache(bundle);

                    if (this.SlotCache.IsBundleCached(bundle))
                    {
                        bundle.CachePath = this.GetCachePath(bundle);

                        if (!bundle.IsCached)
                        {
                            this.SlotCache.UnCacheBundle(bundle);
                            bundle.CachePath = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ends at once for a bundle cancelled or installed from Resources. When every attempt
        /// times out, the bundle's exception is SGAssetBundleDownloadTimeoutException.
        /// </summary>
        private IEnumerator DoDownload(SGBaseAssetBundleManifest bundle)
        {
			// InstallIncludeInBuild installs the bundle itself when a packed copy is found, so
			// true here means the work is done.
			if (bundle.HasBeenCancelled || this.InstallIncludeInBuild(bundle))
            {
                yield break;
            }

            // Attempts continue only while the bundle has no error, is not done and is not
            // cancelled, and the non-timeout branch below always ends the coroutine, so only a
            // timed-out attempt leads to another. Example: Retries 3 and Timeout 10 allow at most
            // three attempts, each ending after 10 seconds without progress.
            for (int i = 0; i < this.Retries && bundle.Exception == null && !bundle.IsDone && !bundle.HasBeenCancelled; i++)
            {
                string url = this.GetDownloadUrl(bundle);
                float timeRemaining = this.Timeout;

                // Captured by the callbacks below; the decompression handlers close and null them,
                // and a cancel passes the current input stream to Compression.Cancel.
                Stream inputStream = null;
                Stream outputStream = null;

                this.Log(".:: Asset Bundle \"" + bundle.Name + "\" Version \"" + bundle.Version + "\" Download Request Attempt " + (i + 1) + "/" + this.Retries + " ::.\n\ttimeout: " + this.Timeout + "\n\turl: " + url);

                bundle.OnDownloadStarted.Invoke();

                ISGCompressionStartedDelegate handleDecompressionStarted = (Stream src, Stream dst, long size) =>
                {
                    bundle.OnDecompressionStarted.Invoke();
                };

                ISGCompressionProgressDelegate handleDecompressionProgress = (Stream src, Stream dst, float progress) =>
                {
                    bundle.OnDecompressionProgress.Invoke(progress);
                };

                // On a decompression failure both streams are flushed and closed before the error
                // is reported, so the partly written cache file is not left open.
                ISGCompressionErrorDelegate handleDecompressionError = (Stream src, Stream dst, Exception e) =>
                {
                    if (inputStream != null)
                    {
                        inputStream.Flush();
                        inputStream.Close();
                        inputStream = null;
                    }

                    if (outputStream != null)
                    {
                        outputStream.Flush();
                        outputStream.Close();
                        outputStream = null;
                    }

                    bundle.OnException.Invoke(e);
                };

                // The version is recorded and CachePath set only after decompression finishes, so
                // an interrupted run leaves no manifest entry.
                ISGCompressionCompleteDelegate handleDecompressionComplete = (Stream src, Stream dst, long size) =>
                {
                    if (inputStream != null)
                    {
                        inputStream.Flush();
                        inputStream.Close();
                        inputStream = null;
                    }

                    if (outputStream != null)
                    {
                        outputStream.Flush();
                        outputStream.Close();
                        outputStream = null;
                    }

                    if (bundle is SGAssetBundleManifest)
                    {
                        this.ClientCache.CacheBundle(bundle);
                    }
                    else
                    {
                        this.SlotCache.CacheBundle(bundle);
                    }

                    bundle.CachePath = this.GetCachePath(bundle);
                    bundle.OnDecompressionComplete.Invoke();
                };

                UnityAction<byte[]> handleDownloadComplete = (byte[] bytes) =>
                {
                    bundle.OnDownloadComplete.Invoke();

                    // Client bundles and names ending in unity3d are passed through
                    // Compression.Decompress from memory into the cache file; all other bundles
                    // are written as received.
                    if (bundle is SGAssetBundleManifest || bundle.Name.EndsWith("unity3d"))
                    {
                        inputStream = new MemoryStream(bytes);
                        outputStream = File.Create(this.GetCachePath(bundle));

                        this.Compression.Decompress(inputStream, outputStream, handleDecompressionStarted, handleDecompressionProgress, handleDecompressionComplete, handleDecompressionError, System.Threading.ThreadPriority.Normal);
                    }
                    else
                    {
                        // Raw bytes are recorded and reported the same way as the
                        // decompression-complete path.
                        File.WriteAllBytes(this.GetCachePath(bundle), bytes);

                        if (bundle is SGAssetBundleManifest)
                        {
                            this.ClientCache.CacheBundle(bundle);
                        }
                        else
                        {
                            this.SlotCache.CacheBundle(bundle);
                        }

                        bundle.CachePath = this.GetCachePath(bundle);
                        bundle.OnDecompressionComplete.Invoke();
                    }
                };

                UnityAction<float> handleDownloadProgress = (float progress) =>
                {
                    // Any progress restores the full timeout, so the limit measures a stall, not
                    // the whole download. Example: Timeout 10 with progress at 7 seconds gives
                    // another 10 seconds from there.
                    timeRemaining = this.Timeout;
                    bundle.OnDownloadProgress.Invoke(progress);
                };

                UnityAction<Exception> handleDownloadException = (Exception e) =>
                {
                    bundle.OnException.Invoke(e);
                };

                // The returned handle is disposed when this attempt times out.
                IDisposable www = this.WWW.Send(url, null, null, handleDownloadComplete, handleDownloadProgress, handleDownloadException);

                // Polls once per frame, counting down by frame time, until the timeout runs out or
                // the bundle is cancelled, fails or reports itself cached.
                while (timeRemaining > 0 && !bundle.HasBeenCancelled && bundle.Exception == null && !bundle.IsCached)
                {
                    yield return null;

                    timeRemaining -= Time.deltaTime;
                }

                if (bundle.HasBeenCancelled)
                {
                    bundle.Reset();
                }

                // Timed out: the request is dropped and one frame passes before the loop starts
                // the next attempt.
                if (timeRemaining < 0)
                {
                    www.Dispose();
                    www = null;
                    yield return null;
                }
                else
                {
                    // Otherwise the download ended; wait until the bundle is done, fails or is
                    // cancelled, then stop without further attempts.
                    while (!bundle.HasBeenCancelled && bundle.Exception == null && !bundle.IsDone)
                    {
                        yield return null;
                    }

                    if (bundle.HasBeenCancelled)
                    {
                        // Stops any decompression still reading the captured input stream.
                        this.Compression.Cancel(inputStream);
                        bundle.Reset();
                    }

                    yield break;
                }
            }

            // Reached only when every attempt timed out without an error, completion or cancel.
            if (bundle.Exception == null && !bundle.IsDone && !bundle.HasBeenCancelled)
            {
                bundle.OnException.Invoke(new SGAssetBundleDownloadTimeoutException(bundle, this.Timeout, this.Retries));
            }
        }

        /// <summary>
        /// Looks for a copy of the bundle packed in Resources as a TextAsset; Resources.Load
        /// returns null when there is none, and false sends DoDownload on to a network download.
        /// When a copy is found, its bytes become the cache file and the bundle is recorded and
        /// completed as after a download.
        /// </summary>
        private bool InstallIncludeInBuild(SGBaseAssetBundleManifest bundle)
        {
            string path = this.GetIncludeInBuildRelativePath(bundle);
            string file = this.GetCachePath(bundle);

            TextAsset text = Resources.Load<TextAsset>(path);

            if (text != null)
            {
                using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
                {
                    byte[] buffer = text.bytes;
                    writer.Write(buffer);
                }

                if (File.Exists(file))
                {
                    if (bundle is SGAssetBundleManifest)
                    {
                        this.ClientCache.CacheBundle(bundle);
                    }
                    else
                    {
                        this.SlotCache.CacheBundle(bundle);
                    }

                    this.Log(LogLevel.Trivial, ".:: Installed Include In Built Bundle \"" + bundle.Name + " " + bundle.Version + " ::.");
                    bundle.CachePath = this.GetCachePath(bundle);
                    bundle.OnDecompressionComplete.Invoke();
                    return true;
                }
            }

            return false;
        }

        private string GetDownloadUrl(SGBaseAssetBundleManifest bundle)
        {
            string name = bundle.Name;

			// Kindle builds fetch the Android client bundles.
			SGClientPlatform platform = this.Client.Platform == SGClientPlatform.kindle ? SGClientPlatform.android : this.Client.Platform;
            
			if (bundle is SGSlotAssetBundleManifest)
            {
				// Slot URL: slot base + lower-cased build target + '/' + name + '.' + version +
				// compression extension. The ?v= GUID makes every request URL unique.
				return Uri.EscapeUriString (new Uri(this.SlotConfiguration.Url + this.Client.BuildTarget.ToString().ToLower() + "/" + bundle.Name + "." + bundle.Version + this.Compression.FileExtension + "?v=" + Guid.NewGuid()).ToString());
            }

			// Client URL: base + platform + '/' + optional BranchBuildID folder + name +
			// '.unity3d.' + version + extension. Example: lobby at version 4 on kindle with no
			// branch gives base + 'android/lobby.unity3d.4' + extension + '?v=' + a new GUID.
			if (String.IsNullOrEmpty (this.Client.BranchBuildID)) 
			{
				return Uri.EscapeUriString (new Uri (this.ClientConfiguration.Url + platform + "/" + bundle.Name + ".unity3d." + bundle.Version + this.Compression.FileExtension + "?v=" + Guid.NewGuid ()).ToString ());
			} 
			else 
			{
				return Uri.EscapeUriString (new Uri (this.ClientConfiguration.Url + platform + "/" + this.Client.BranchBuildID + "/" + bundle.Name + ".unity3d." + bundle.Version + this.Compression.FileExtension + "?v=" + Guid.NewGuid ()).ToString ());
			}
        }

        /// <summary>
        /// Resource paths follow the download names without the compression extension: slot bundles
        /// as name.version, client bundles as name.unity3d.version, both under AssetBundles/ and
        /// the configuration Directory.
        /// </summary>
        private string GetIncludeInBuildRelativePath(SGBaseAssetBundleManifest bundle)
        {
            if (bundle is SGSlotAssetBundleManifest)
            {
                return "AssetBundles/" + this.SlotConfiguration.Directory + bundle.Name + "." + bundle.Version;
            }
            return "AssetBundles/" + this.ClientConfiguration.Directory + bundle.Name + ".unity3d." + bundle.Version;
        }

        /// <summary>
        /// Slot bundles are stored under their plain name, client bundles with .unity3d appended,
        /// each in root + Directory + BuildTarget + '/'. Example: client bundle lobby becomes root
        /// + Directory + BuildTarget + '/lobby.unity3d'.
        /// </summary>
        private string GetCachePath(SGBaseAssetBundleManifest bundle)
        {
            if (bundle is SGSlotAssetBundleManifest)
            {
                return this.CacheDirectory + this.SlotConfiguration.Directory + this.Client.BuildTarget + "/" + bundle.Name;
            }
            return this.CacheDirectory + this.ClientConfiguration.Directory + this.Client.BuildTarget + "/" + bundle.Name + ".unity3d";
        }

    }
}
