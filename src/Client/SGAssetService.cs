/*
 * Serves load requests for named assets from a catalogue that is cached on disk and replaced by
 * server configuration responses. Requests are queued and run one at a time. Each run downloads
 * the missing bundles and their dependencies, loads bundles, loads assets, makes instances, then
 * releases the assets marked for release. Progress is reported as a weighted fraction: downloads
 * and assets count by size, and each bundle load counts as 1. Bundle and asset work goes through
 * the module, which also reads, writes and merges the catalogue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using Newtonsoft.Json;

namespace RENNOTIA.Client
{
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class SGAssetService : SGMonoBehaviourService, ISGAssetService
    {
        public SGAssetService() : base() {}

        public int ManifestRevision
        {
            get
            {
                // -1 means no catalogue has been loaded or received.
                return this.Manifest == null ? -1 : this.Manifest.Revision;
            }
        }

        public SGAssetServiceManifest Manifest { get; private set; }

        protected ISGAssetServiceModule Module { get; private set; }

        private Queue<ISGAssetServiceLoadRequest> Queue { get; set; }

        public string CachedManifestPath
        {
            get
            {
                // The file name includes the branch build ID, so each build reads and writes its
                // own cached catalogue.
                return Application.persistentDataPath + "/cachedManifest_" + this.Client.BranchBuildID + ".txt";
            }
        }

        private void CreateModule()
        {
            this.Module = new SGAssetBundleAssetServiceModule();
        }

        private void LoadBundle(SGAssetBundleManifest bundleManifest)
        {
            if (!bundleManifest.IsLoaded)
            {
                Log(LogLevel.Trivial, ".:: Loading AssetBundle '" + bundleManifest.Name + "' ::.");
                bundleManifest.AssetBundle = AssetBundle.CreateFromFile(bundleManifest.CachePath);

                if (bundleManifest.AssetBundle == null)
                    throw new SGException("Failed to load cached AssetBundle '" + bundleManifest.Name + "' from path '" + bundleManifest.CachePath + "'.");
            }
        }

        private IEnumerator DoProcessLoadQueue(ISGAssetServiceLoadRequest request)
        {
            // With no catalogue (a first start whose configuration request failed), no asset can
            // be found: the request fails and the queue goes on.
            if (this.Manifest == null)
            {
                request.OnException.Invoke(new SGException("No asset catalogue to load from."));
                yield break;
            }

            // All three lists are gathered before any work starts, so the total weight covers the
            // whole request. Example: downloads of 300 and 700, one bundle to load and one asset
            // of size 200 give a total of 1201.
            SGAssetBundleManifest[] bundleDownloads = GatherAssetBundleNeedingDownload(request);
            SGAssetBundleManifest[] bundleLoads = GatherAssetBundleNeedingLoad(request);
            SGAssetManifest[] assetLoad = GatherAssetsNeedingLoad(request);

            long totalWeight = CalculateTotalItemWeight(bundleDownloads, bundleLoads, assetLoad);
            long currentWeight = 0;

            request.OnStarted.Invoke();

            foreach (var download in bundleDownloads)
            {
                if (!download.IsCached)
                {
                    // Broadcasting the bundle starts its download elsewhere. This loop then polls
                    // each frame until the bundle is cached or carries an exception.
                    Broadcast(download);

                    while (!download.IsCached &&
                           (download.Exception == null))
                    {
                        request.OnProgress.Invoke(
                            (currentWeight + (download.DownloadProgress * download.Size)) / totalWeight);
                        yield return null;
                    }
                }

                if (download.Exception != null)
                {
                    // A download error ends the request here: nothing is loaded or instantiated,
                    // and OnComplete is not invoked.
                    request.OnException.Invoke(download.Exception);
                    yield break;
                }
                currentWeight += download.Size;
            }

            foreach (var load in bundleLoads)
            {
                try
                {
                    // Bundles load in gathered order, which puts a bundle before the dependencies
                    // it leads to.
                    this.Module.Load(load);
                }
                catch (Exception exception)
                {
                    request.OnException.Invoke(exception);
                    yield break;
                }
                // Each bundle load adds 1 to the weight, matching CalculateTotalItemWeight.
                currentWeight += 1;

                yield return null;
            }

            foreach (var load in assetLoad)
            {
                // A parallel coroutine reports progress while this one waits on the module's asset
                // load. It is given the weight reached so far, which stays fixed for its whole
                // run.
                this.StartCoroutine(UpdateLoadProgress(request, load, currentWeight, totalWeight));
                yield return this.StartCoroutine(this.Module.Load(load));
                // A failed asset load is only logged. The request goes on, and that item is
                // skipped at instantiation because IsLoaded is false.
                if (load.Asset == null)
                {
                    SGAssetException e = new SGAssetException(load.Name, "Failed to load asset \"" + load.Name + "\" from bundle \"" + load.Bundle.Name + "\"!");
                    LogException(e);
                }
                currentWeight += load.Size;
                request.OnProgress.Invoke((float)currentWeight / (float)totalWeight);
            }

            foreach (var asset in request.Items)
            {
                // Any item whose asset is loaded gets instances, even one with Load off whose
                // asset was already loaded earlier.
                if (IsLoaded(asset.AssetName))
                {
                    for (int i = 0; i < asset.InstantiateCount; i++)
                    {
                        var gameObject = this.CreateInstance<GameObject>(asset.AssetName);
                        // The callback receives each instance along with its index, from 0 to
                        // InstantiateCount - 1.
                        asset.OnInstantiated.Invoke(gameObject, i);
                    }
                }
            }

            request.OnProgress.Invoke((float)currentWeight / (float)totalWeight);
            yield return null;

            // Release runs only after every instance is made, so items can share an asset without
            // unloading it before another item uses it.
            foreach (var asset in request.Items)
            {
                SGAssetManifest assetManifest;
                if (asset.Unload && this.Manifest.ClientAssets.TryGetValue(asset.AssetName, out assetManifest))
                {
                    this.Module.Unload(assetManifest);
                }
            }

            request.OnComplete.Invoke();

            yield return null;
        }

        /// <summary>
        /// Runs the queued requests one at a time; the head leaves the queue once it has ended,
        /// completed or failed.
        /// </summary>
        private IEnumerator ProcessLoadQueue()
        {
            while (this.Queue.Count > 0)
            {
                // The head stays in the queue while it runs. This keeps Count above 1 for new
                // arrivals, so HandleLoadRequest does not start a second runner.
                yield return base.StartCoroutine(DoProcessLoadQueue(this.Queue.Peek()));
                // Dequeued whether the request completed or stopped early on an exception.
                this.Queue.Dequeue();
            }
        }

        private long CalculateTotalItemWeight(SGAssetBundleManifest[] bundleDownloads, SGAssetBundleManifest[] bundleLoads, SGAssetManifest[] assetLoad)
        {
            long weight = 0;

            foreach (var download in bundleDownloads)
                if (!download.IsCached)
                    weight += download.Size;
            weight += 1 * bundleLoads.Length;
            foreach (var load in assetLoad)
                weight += load.Size;

            return weight;
        }

        private SGAssetBundleManifest[] GatherAssetBundleNeedingDownload(ISGAssetServiceLoadRequest request)
        {
            List<SGAssetBundleManifest> bundles = new List<SGAssetBundleManifest>();

            // Bundle work is gathered only for the asset-bundle module; with any other module the
            // list is empty.
            if (this.Module is SGAssetBundleAssetServiceModule)
            {
                foreach (var item in request.Items)
                {
                    SGAssetManifest asset = null;
                    // Downloads are gathered for every item, whether or not Load is set. Names
                    // missing from the catalogue are logged as critical and skipped.
                    if (this.Manifest.ClientAssets.TryGetValue(item.AssetName, out asset))
                    {
                        if(asset.Bundle != null)
                            GatherAssetBundleNeedingDownload(bundles, asset.Bundle);
                    }
                    else
                    {
                        LogException(LogLevel.Critical, new SGAssetManifestNotFoundException(item.AssetName));
                    }
                }
            }

            return bundles.ToArray();
        }

        private void GatherAssetBundleNeedingDownload(List<SGAssetBundleManifest> bundles, SGAssetBundleManifest bundle)
        {
            // Contains keeps a bundle shared by several assets from being listed twice.
            // Dependencies are still walked when this bundle is cached, because they may not be.
            if (!bundle.IsCached && !bundles.Contains(bundle))
            {
                bundles.Add(bundle);
            }

            foreach (var parent in bundle.Dependancies)
            {
                GatherAssetBundleNeedingDownload(bundles, parent);
            }
        }

        private SGAssetBundleManifest[] GatherAssetBundleNeedingLoad(ISGAssetServiceLoadRequest request)
        {
            List<SGAssetBundleManifest> bundles = new List<SGAssetBundleManifest>();

            if (this.Module is SGAssetBundleAssetServiceModule)
            {
                foreach (var item in request.Items)
                {
                    // Items with Load off need no bundles loaded.
                    if (!item.Load)
                        continue;

                    SGAssetManifest asset = null;
                    if (this.Manifest.ClientAssets.TryGetValue(item.AssetName, out asset))
                    {
                        if(asset.Bundle != null)
                            GatherAssetBundleNeedingLoad(bundles, asset.Bundle);
                    }
                    else
                    {
                        LogException(LogLevel.Critical, new SGAssetManifestNotFoundException(item.AssetName));
                    }
                }
            }

            return bundles.ToArray();
        }

        private void GatherAssetBundleNeedingLoad(List<SGAssetBundleManifest> bundles, SGAssetBundleManifest bundle)
        {
            // A bundle is listed before its dependencies, and each appears only once.
            if (!bundle.IsLoaded && !bundles.Contains(bundle))
            {
                bundles.Add(bundle);
            }

            foreach (var parent in bundle.Dependancies)
            {
                GatherAssetBundleNeedingLoad(bundles, parent);
            }
        }

        private SGAssetManifest[] GatherAssetsNeedingLoad(ISGAssetServiceLoadRequest request)
        {
            List<SGAssetManifest> assets = new List<SGAssetManifest>();

            foreach (var item in request.Items)
            {
                if (!item.Load)
                    continue;

                SGAssetManifest asset = null;
                if (this.Manifest.ClientAssets.TryGetValue(item.AssetName, out asset))
                {
                    // Already loaded assets are skipped, and an asset named by several items is
                    // loaded once.
                    if (!asset.IsLoaded && !assets.Contains(asset))
                        assets.Add(asset);
                }
                else
                {
                    LogException(new SGAssetManifestNotFoundException(item.AssetName));
                }
            }

            return assets.ToArray();
        }

        /// <summary>
        /// The weight reached before this asset is captured at start. Reporting ends when IsLoaded
        /// turns true, or when the load ends at full progress without the asset.
        /// </summary>
        private IEnumerator UpdateLoadProgress(ISGAssetServiceLoadRequest request, SGAssetManifest asset, long weight, long totalWeight)
        {
            // Polling ends when the asset is loaded, or when progress reaches 1 without an asset.
            while (!asset.IsLoaded && asset.LoadProgress < 1)
            {
                request.OnProgress.Invoke((weight + (asset.LoadProgress * asset.Size)) / totalWeight);
                yield return null;
            }
        }

        private void UnloadAll()
        {
            // Releases every asset in the catalogue, which lets each bundle unload once its last
            // asset and dependant are gone.
            foreach(var item in this.Manifest.ClientAssets.Values)
            {
                this.Module.Unload(item);
            }
        }

        protected override void OnDestroy()
        {
            // Both handlers are removed before base teardown, so no message reaches a destroyed
            // service.
            this.Remove<SGUUIDConfigServerResponse>(HandleUUIDConfigResponse);
            this.Remove<ISGAssetServiceLoadRequest>(HandleLoadRequest);
            
            base.OnDestroy();
        }
        public override void StartService()
        {
            base.StartService();

            this.CreateModule();
            
            // The queue is created before the handlers are registered, so HandleLoadRequest never
            // finds it null.
            this.Queue = new Queue<ISGAssetServiceLoadRequest>();
            this.Add<SGUUIDConfigServerResponse>(HandleUUIDConfigResponse, uint.MaxValue);
            this.Add<ISGAssetServiceLoadRequest>(HandleLoadRequest, uint.MaxValue);

            // No cache file leaves Manifest null. Requests then fail until a configuration
            // response arrives.
            this.Manifest = this.Module.LoadCachedManifest(this.CachedManifestPath);
            // Tells the bundle service (started before this one) which bundles it has cached.
            if (this.Manifest != null)
                this.Broadcast(this.Manifest);
        }

        /// <summary>
        /// A name that the catalogue does not hold is not loaded.
        /// </summary>
        public bool IsLoaded(string name)
        {
            SGAssetManifest asset;
            // Manifest must be set; a null catalogue makes this throw.
            return this.Manifest.ClientAssets.TryGetValue(name, out asset) && asset.IsLoaded;
        }

        public T CreateInstance<T>(string asset) where T : class
        {
            SGAssetManifest assetManifest = null;
            if (!this.Manifest.ClientAssets.TryGetValue(asset, out assetManifest))
            {
                // Unknown names and unloaded assets throw, rather than returning null.
                throw new SGAssetManifestNotFoundException(asset);
            }

            if (assetManifest.Asset == null)
            {
                throw new SGAssetNotLoadedException(asset);
            }
            Type type = typeof(T);
            var gameObject = UnityEngine.GameObject.Instantiate(assetManifest.Asset) as GameObject;
            // The clone is named after the catalogue key, not the source object.
            gameObject.name = asset;
            if (type == typeof(GameObject))
            {
                return gameObject as T;
            }
            else if (type.IsInterface)
            {
                return gameObject.GetIComponent<T>();
            }
            else
            {
                // When the clone lacks the component, null is returned and the clone stays in the
                // scene.
                return gameObject.GetComponent(type) as T;
            }
        }

        protected virtual void HandleUUIDConfigResponse(SGUUIDConfigServerResponse response)
        {
            // Every asset is released before the switch, so nothing stays loaded under the old
            // catalogue.
            if (this.Manifest != null)
                this.UnloadAll();

            this.Manifest = this.Module.HandleManifestUpdated(this.Manifest, response.Manifest);
            this.Broadcast(this.Manifest);
            // Setup rebuilds the name index with the new asset map. It runs again even when the
            // current object was kept, then the result is written to the cache.
            this.Manifest.Setup();
            this.Module.CacheManifest(this.Manifest, this.CachedManifestPath);
        }

        /// <summary>
        /// Only when the queue is empty does a request start at once. Otherwise it waits in arrival
        /// order until ProcessLoadQueue reaches it.
        /// </summary>
        protected virtual void HandleLoadRequest(ISGAssetServiceLoadRequest request)
        {
            this.Queue.Enqueue(request);
            // A count of 1 means no runner is active; otherwise the running loop will reach this
            // request.
            if (this.Queue.Count == 1)
            {
                base.StartCoroutine(ProcessLoadQueue());
            }
        }
    }
}
