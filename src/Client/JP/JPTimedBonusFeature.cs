/*
 * Opt-in JSON model for a timed bonus holding the next collect value and an amount. It also
 * records the UTC time at which that value arrived.
 */
using System;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	[JsonObject("timed_bonus",MemberSerialization=MemberSerialization.OptIn)]
	public class JPTimedBonusFeature : JPTimedBonusConfig
	{
		public JPTimedBonusFeature() : base() {}

		private long m_next_collect;

		[JsonProperty("next_collect")]
		public long next_collect
		{
			get { return m_next_collect; }
			// Every assignment, including the one the deserializer makes, also stamps
			// timeStamp_incoming. Elapsed time can then be measured from the moment the value was
			// received.
			set {
				m_next_collect = value;
				timeStamp_incoming = DateTime.UtcNow;
			}
		}

		/// <summary>
		/// Not serialized. It stays DateTime.MinValue until next_collect is first set.
		/// </summary>
		public DateTime timeStamp_incoming;

		[JsonProperty("amount")]
		public long amount { get; protected set; }
	}
}
