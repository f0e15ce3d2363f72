/*
 * Opt-in JSON model holding the starting bankroll and the level cap, each read from its own key.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("player", MemberSerialization=MemberSerialization.OptIn)]
    public class JPPlayerFeature : JPPlayerConfig{
        /// <summary>
        /// Both values are zero unless the JSON supplies them, so readers have to treat a MaxLevel
        /// of 0 as "not sent".
        /// </summary>
        public JPPlayerFeature () : base() {
            InitialBankroll = 0;
            MaxLevel = 0;
        }
        
        [JsonProperty("initial_bankroll")]
        public long InitialBankroll {
            get; private set;
        }
        
        [JsonProperty("max_level")]
        public int MaxLevel {
            get; private set;
        }

        public override string ToString () {
            return string.Format ("[JPPlayerFeature: InitialBankroll={0}, MaxLevel={1}]", InitialBankroll, MaxLevel);
        }
    }
}
