using Newtonsoft.Json;
using RENNOTIA.Client;

namespace RENNOTIA.Foundation.Slot {
    /// <summary>
    /// A slot game's asset bundle in the catalogue ("sb"), with the game id. Broadcasting it
    /// queues its download; OnStarted/OnProgress/OnComplete/OnException report it.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class SGSlotGameInfo : SGSlotAssetBundleManifest {
        [JsonProperty("id")]
        public int ID { get; protected set; }
    }
}
