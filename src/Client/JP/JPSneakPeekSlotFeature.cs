/*
 * Opt-in JSON models for a promoted slot. JPSneakPeekSlotFeature reads an XP target, a game id,
 * the seconds remaining and a nested extra-data object. JPSneakPeekExtraData holds only an hours
 * count.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject(MemberSerialization=MemberSerialization.OptIn)]
    public class JPSneakPeekExtraData : object {
        /// <summary>
        /// hours stays 0 when the nested object has no "hours" key.
        /// </summary>
        public JPSneakPeekExtraData() {
            hours = 0;
        }

        [JsonProperty("hours")]
        public int hours {
            get; private set;
        }
    }

    [JsonObject("promo_slot", MemberSerialization=MemberSerialization.OptIn)]
    public class JPSneakPeekSlotFeature : JPPromoConfig{
        public JPSneakPeekSlotFeature () : base() { 
            UnlockXpTarget = 0L;
            // A missing "unlock_game_id" therefore reads as -1 rather than 0.
            UnlockGameId = -1;
            SecondsRemaining = 0;
            // Starts with an empty extra-data object, so ExtraData is not null when "extra_data"
            // is missing.
            ExtraData = new JPSneakPeekExtraData();
        }

        [JsonProperty("unlock_xp_target")]
        public long UnlockXpTarget {
            get; private set;
        }

        [JsonProperty("unlock_game_id")]
        public int UnlockGameId {
            get; private set;
        }

        [JsonProperty("seconds_remaining")]
        public int SecondsRemaining {
            get; private set;
        }

        [JsonProperty("extra_data")]
        public JPSneakPeekExtraData ExtraData {
            get; private set;
        }
        
        /// <summary>
        /// Shows only the unlock target and game id; SecondsRemaining and ExtraData are left out.
        /// </summary>
        public override string ToString () {
            return string.Format ("[JPSneakPeekSlotFeature: UnlockXpTarget={0}, UnlockGameId={1}]", UnlockXpTarget, UnlockGameId);
        }
    }
}
