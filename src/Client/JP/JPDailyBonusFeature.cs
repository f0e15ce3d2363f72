/*
 * Holds the daily-bonus state read from JSON. With opt-in serialization, only the properties
 * marked JsonProperty are filled. Their private setters keep every value except CanCollect
 * read-only to code outside this class, while Newtonsoft can still assign them through the
 * attribute.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("daily_bonus", MemberSerialization = MemberSerialization.OptIn)]
    public class JPDailyBonusFeature : JPDailyBonusConfig {
        /// <summary>
        /// Sets four values explicitly. The remaining numbers are already zero by default, and
        /// Theme and SpinAmounts stay null when the JSON leaves them out.
        /// </summary>
        public JPDailyBonusFeature () : base() {
            CanCollect = false;
            ConsecutiveDaysAmount = 0;
            NextAmount = 0;
            MaxDays = 0;
        }
        
        [JsonProperty("can_collect")]
        public bool CanCollect {
            get; set;
        }

        [JsonProperty("amount")]
        public long ConsecutiveDaysAmount {
            get; private set;
        }

        [JsonProperty("daily_amount")]
        public long DailyAmount {
            get; private set;
        }

        [JsonProperty("next_amount")]
        public long NextAmount {
            get; private set;
        }

        [JsonProperty("friend_amount")]
        public long FriendAmount {
            get; private set;
        }

        [JsonProperty("consecutive")]
        public int Consecutive {
            get; private set;
        }
        
        [JsonProperty("max_friends")]
        public int MaxFriends {
            get; private set;
        }

        [JsonProperty("max_days")]
        public int MaxDays {
            get; private set;
        }

        [JsonProperty("theme")]
        public string Theme {
            get; private set;
        }
        
        /// <summary>
        /// Null unless the JSON carries "spin_amounts". Check for null before enumerating it.
        /// </summary>
        [JsonProperty("spin_amounts")]
        public System.Collections.Generic.List<long> SpinAmounts {
            get; private set;
        }

        [JsonProperty("spin_result")]
		public long SpinResult {
			get; private set;
		}
		
        /// <summary>
        /// Reports only CanCollect, ConsecutiveDaysAmount, NextAmount and MaxDays. The daily,
        /// friend, spin and theme values are left out.
        /// </summary>
        public override string ToString () {
            return string.Format ("[JPDailyBonusFeature: CanCollect={0}, ConsecutiveDaysAmount={1}, NextAmount={2}, MaxDays={3}]", CanCollect, ConsecutiveDaysAmount, NextAmount, MaxDays);
        }
    }
}
