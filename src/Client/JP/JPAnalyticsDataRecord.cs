/*
 * Declares the JSON shapes of two analytics payloads: one record carrying a device age, and a
 * bonus payload with base and bonus totals plus a count and amount for each of friends, days and
 * hours.
 */
namespace RENNOTIA.Client.JP
{
	[Newtonsoft.Json.JsonObject( "analytics_data" )]
	public class JPAnalyticsDataRecord : JPBiDictionaryFeature
	{
		public JPAnalyticsDataRecord()
		{
			
		}

		/// <summary>
		/// The JsonProperty attribute lets Json.NET fill this through the private setter when
		/// deserializing.
		/// </summary>
		[Newtonsoft.Json.JsonProperty( "device_age")]
		public int DeviceAge { get; private set; }

	}

	/// <summary>
	/// OptIn means only members marked JsonProperty go into the JSON.
	/// </summary>
	[Newtonsoft.Json.JsonObject( Newtonsoft.Json.MemberSerialization.OptIn )]
	public class AnalyticsJsonDataBonus : AnalyticsJsonDataCommon
	{
		[Newtonsoft.Json.JsonProperty( "bonus_type" )]
		public string BonusType { get; set; }
		[Newtonsoft.Json.JsonProperty( "bonus_amt" )]
		public long BonusAmount { get; set; }

		[Newtonsoft.Json.JsonProperty( "base_amt" )]
		public long BaseAmount { get; set; }

		[Newtonsoft.Json.JsonProperty( "frnd_cnt" )]
		public int FriendCount { get; set; }
		[Newtonsoft.Json.JsonProperty( "frnd_amt" )]
		public long FriendAmount { get; set; }

		[Newtonsoft.Json.JsonProperty( "days_cnt" )]
		public int DaysCount { get; set; }
		[Newtonsoft.Json.JsonProperty( "days_amt" )]
		public long DaysAmount { get; set; }

		[Newtonsoft.Json.JsonProperty( "hours_cnt" )]
		public int HoursCount { get; set; }
		[Newtonsoft.Json.JsonProperty( "hours_amt" )]
		public long HoursAmount { get; set; }

	}
}
