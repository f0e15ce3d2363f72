using System.Collections.Generic;
using RENNOTIA.Foundation.Slot;
using UnityEngine;

namespace RENNOTIA.Client {
    /// <summary>
    /// The slot games of the current asset catalogue, by game id.
    /// </summary>
    public static class SGSlotGameDefinitions {
        public static IDictionary<int, SGSlotGameInfo> Instance {
            get {
                var games = new Dictionary<int, SGSlotGameInfo>();
                ISGClient client = SGSingleton<SGGlobals>.Instance.Client;
                if (client != null && client.Assets != null && client.Assets.Manifest != null)
                    foreach (SGSlotAssetBundleManifest bundle in client.Assets.Manifest.SlotBundles.Values)
                        if (bundle is SGSlotGameInfo)
                            games[((SGSlotGameInfo)bundle).ID] = (SGSlotGameInfo)bundle;
                return games;
            }
        }
    }

    /// <summary>
    /// Loads and starts a slot game: broadcast to the slot game service, which answers through
    /// the request's events.
    /// </summary>
    public class SGSlotGameLoadRequest : SGAsyncRequest, ISGSlotGameLoadRequest {
        public SGSlotGameInfo SlotInfo { get; private set; }

        public static SGSlotGameLoadRequest CreateInstance(SGSlotGameInfo slotInfo) {
            var request = ScriptableObject.CreateInstance<SGSlotGameLoadRequest>();
            request.SlotInfo = slotInfo;
            return request;
        }
    }
}
