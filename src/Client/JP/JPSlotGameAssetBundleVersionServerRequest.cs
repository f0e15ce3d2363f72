/*
 * Asset bundle version query whose path names both the slot version and the client version,
 * matching the two JSON names.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject(MemberSerialization.OptIn)]
    public class JPSlotGameAssetBundleVersionServerRequest : JPServerRequest {
        [JsonProperty("client_version")]
        public string ClientVersion { get; private set; }

        [JsonProperty("slot_version")]
        public string SlotVersion { get; private set; }

        public JPSlotGameAssetBundleVersionServerRequest(string slotVersion) : base("/assets/versions/{slot_version}/{client_version}") {
            SlotVersion = slotVersion;
            // Dots are removed from the running client's version, so 1.2.3 becomes 123.
            ClientVersion = SGSingleton<SGGlobals>.Instance.Client.Version.Replace(".", "");
        }
    }
}
