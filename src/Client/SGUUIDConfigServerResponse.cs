using Newtonsoft.Json;
using RENNOTIA.Client.JP;

namespace RENNOTIA.Client {
    /// <summary>
    /// The device configuration reply: the player id plus the asset catalogue that the asset
    /// service takes in when this reply is broadcast.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class SGUUIDConfigServerResponse : JPUUIDConfigServerResponse {
        [JsonProperty("manifest")]
        public SGAssetServiceManifest Manifest { get; private set; }
    }
}
