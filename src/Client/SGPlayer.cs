/*
 * Holds the signed-in player's fields as read from server JSON. ID and Credits are backed by
 * fields whose setters invoke their events only when the value changes. Records are populated in
 * place, so listeners on OnIDChanged and OnCreditChanged stay attached across updates.
 */
using Newtonsoft.Json;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
    /// <summary>
    /// The signed-in player as the server sends it. ID and Credits tell their listeners when they
    /// change.
    /// </summary>
    public class SGPlayer : SGRecord, ISGPlayer
    {
        private class IntEvent : UnityEvent<int> { }
        private class LongEvent : UnityEvent<long> { }

        private int m_id;
        private long m_credits;

        /// <summary>
        /// UUID and BetAmounts start non-null, so code that reads them before the first reply needs
        /// no null check.
        /// </summary>
        public SGPlayer() {
            OnIDChanged = new IntEvent();
            OnCreditChanged = new LongEvent();
            UUID = string.Empty;
            BetAmounts = new long[] { };
        }

        [JsonProperty("id")]
        public int ID {
            get { return m_id; }
            // An equal value returns early, so a reply that repeats id 42 raises no event.
            protected set {
                if (m_id == value)
                    return;
                m_id = value;
                OnIDChanged.Invoke(value);
            }
        }

        [JsonIgnore]
        public UnityEvent<int> OnIDChanged { get; private set; }

        [JsonProperty("uuid")]
        public string UUID { get; protected set; }

        [JsonProperty("credits")]
        public long Credits {
            get { return m_credits; }
            protected set {
                if (m_credits == value)
                    return;
                m_credits = value;
                OnCreditChanged.Invoke(value);
            }
        }

        [JsonIgnore]
        public UnityEvent<long> OnCreditChanged { get; private set; }

        [JsonProperty("default_bet")]
        public long DefaultBet { get; protected set; }

        [JsonProperty("bet_amounts")]
        public long[] BetAmounts { get; protected set; }

        public override string ToString() {
            // Shows only how many bet amounts there are: three amounts print BetAmounts=3, and
            // null prints 0.
            return string.Format("[SGPlayer: ID={0}, UUID={1}, Credits={2}, DefaultBet={3}, BetAmounts={4}]", ID, UUID, Credits, DefaultBet, BetAmounts == null ? 0 : BetAmounts.Length);
        }
    }
}
