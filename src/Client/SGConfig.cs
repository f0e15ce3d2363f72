using System.Collections.Generic;
using Newtonsoft.Json;

namespace RENNOTIA.Client
{
    /// <summary>
    /// A server flag or feature: a keyed object that the server switches on or off.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class SGConfig : SGKeyObject
    {
        [JsonProperty("enabled")]
        public virtual bool Enabled { get; protected set; }

        /// <summary>
        /// Puts every JSON member back to the value a new instance has.
        /// </summary>
        public virtual void ResetToDefaults() {
            SGRecord.ResetInPlace(this);
        }
    }

    /// <summary>
    /// Whether this player may use the cheat tools.
    /// </summary>
    [JsonObject("can_cheat", MemberSerialization = MemberSerialization.OptIn)]
    public class SGCanCheatFeature : SGConfig
    {
    }

    /// <summary>
    /// Broadcast after the heartbeat service has taken in new server flags.
    /// </summary>
    public class SGConfigUpdated
    {
    }

    /// <summary>
    /// Broadcast with the keys of the server flags that are enabled, which are the groups the
    /// player is in.
    /// </summary>
    public class SGGroupsList
    {
        public SGGroupsList(HashSet<string> groups) {
            Groups = groups;
        }

        public HashSet<string> Groups { get; private set; }
    }
}
