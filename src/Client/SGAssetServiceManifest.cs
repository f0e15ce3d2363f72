/*
 * Holds the asset catalogue: its revision, client bundles, slot bundles, and an asset-name map. It
 * is read from and written to JSON with short keys. Bundles are stored as arrays in JSON and as
 * dictionaries keyed by name in memory. Setup must run after loading to link bundles and build the
 * asset index by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Newtonsoft.Json;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Client
{
    [Serializable]
    public class SGAssetServiceManifest
    {
        public SGAssetServiceManifest()
        {
            // -1 marks a catalogue that has no revision, the same value the service reports when
            // no catalogue exists.
            this.Revision = -1;
            this.ClientBundles = new Dictionary<string, SGAssetBundleManifest>();
            this.ClientAssets = new Dictionary<string, SGAssetManifest>();
            this.SlotBundles = new Dictionary<string, SGSlotAssetBundleManifest>();
        }

        [JsonProperty("revision")]
        public int Revision { get; private set; }

        [JsonProperty("cb")]
        private SGAssetBundleManifest[] ClientBundlesJson
        {
            get
            {
                if (this.ClientBundles != null)
                {
                    var values = new SGAssetBundleManifest[this.ClientBundles.Count];
                    this.ClientBundles.Values.CopyTo(values, 0);
                    return values;
                }

                return null;
            }
            set
            {
                this.ClientBundles = new Dictionary<string, SGAssetBundleManifest>();
                foreach (var item in value)
                {
                    // Add throws on two bundles with the same name, and a null array throws at the
                    // foreach.
                    this.ClientBundles.Add(item.Name, item);
                }
            }
        }

        [JsonIgnore]
        public IDictionary<string, SGAssetBundleManifest> ClientBundles { get; set; }

        [JsonProperty("sb")]
        protected SGSlotGameInfo[] SlotBundlesJson
        {
            get
            {
                if (this.SlotBundles != null)
                {
                    var values = new SGSlotGameInfo[this.SlotBundles.Count];
                    this.SlotBundles.Values.CopyTo(values, 0);
                    return values;
                }
                return null;
            }
            set
            {
                this.SlotBundles = new Dictionary<string, SGSlotAssetBundleManifest>();
                foreach (var item in value)
                {
                    this.SlotBundles.Add(item.Name, item);
                }
            }
        }

        [JsonIgnore]
        public IDictionary<string, SGSlotAssetBundleManifest> SlotBundles { get; set; }

        [JsonProperty("cm")]
        public Dictionary<string, string> ClientAssetMap { get; set; }

        [JsonIgnore]
        public IDictionary<string, SGAssetManifest> ClientAssets { get; private set; }

        public void Setup()
        {
            foreach (var bundle in this.ClientBundles.Values)
            {
                // Each bundle gets the full bundle table, so it can reach its dependencies by
                // name.
                bundle.Setup(this.ClientBundles);
                if (bundle.Assets != null)
                {
                    foreach (var asset in bundle.Assets)
                    {
                        // The indexer overwrites, so with duplicate names across bundles the last
                        // bundle read wins.
                        this.ClientAssets[asset.Name] = asset;
                    }
                }
            }

            if (this.ClientAssetMap != null)
            {
                foreach (var asset in this.ClientAssetMap)
                {
                    // Re-keys one asset. With {"hero": "hero_v2"}, the entry found under "hero_v2"
                    // moves to "hero". A value with no entry makes the indexer throw.
                    var asset2 = this.ClientAssets[asset.Value];
                    this.ClientAssets.Remove(asset.Value);
                    // Removing the key first lets Add succeed when the key already names an asset,
                    // which that asset then loses.
                    this.ClientAssets.Remove(asset.Key);
                    this.ClientAssets.Add(asset.Key, asset2);
                }
            }
        }
    }
}
