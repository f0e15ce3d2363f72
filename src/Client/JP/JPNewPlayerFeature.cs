/*
 * Opt-in JSON model that adds the coin amount granted to a new player, read from
 * "gift_coin_amount", to the inherited Enabled flag.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("new_player", MemberSerialization=MemberSerialization.OptIn)]
    public class JPNewPlayerFeature : JPNewPlayerConfig{
        public JPNewPlayerFeature() : base() {}
        
        /// <summary>
        /// The JSON mapping sits on this private field. AwardAmount wraps it with a public setter,
        /// so any caller can change the amount after loading.
        /// </summary>
        [JsonProperty("gift_coin_amount")]
        private long awardAmount;
        public long AwardAmount {
            get { return awardAmount; }
            set { awardAmount = value; }
        }
        
        public override string ToString () {
            return string.Format ("[JPNewPlayerFeature: Enabled={0}, AwardAmount={1}]", Enabled.ToString(), AwardAmount.ToString());
        }
    }
}
