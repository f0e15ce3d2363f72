/*
 * Session counters read from the JSON object with id "sessions". The constructor zeroes them and
 * logs the reset through the JPClient singleton.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	[JsonObject(Id = "sessions", MemberSerialization = MemberSerialization.OptIn)]
	public class JPSessionModel : SGRecordKeyObject, ISGRecord
	{
		/// <summary>
		/// Each construction writes a log line through
		/// SGMonoBehaviourSingleton&lt;JPClient&gt;.Instance.Logger, so that singleton and its
		/// Logger must exist before this record is created.
		/// </summary>
		public JPSessionModel () : base()
		{
			DaysReturned = 0;
			DailySessions = 0;
			WeeklySessions = 0;
			LifetimeSessions = 0;
			
			((ISGLogging)SGMonoBehaviourSingleton<JPClient>.Instance.Logger).Log("SESSION MODEL RESET:" + this.ToString());
		}

		[JsonProperty("consecutive_days")]
		public int DaysReturned { get; private set;}

		[JsonProperty("daily")]
		public int DailySessions { get; private set;}

		[JsonProperty("weekly")]
		public int WeeklySessions { get; private set;}
		
		[JsonProperty("lifetime")]
		public int LifetimeSessions { get; private set;}

		public override string ToString ()
		{
			// DaysReturned is printed last, after the three session counts.
			return string.Format ("JPSessionModel: DailySessions={0}, WeeklySessions={1}, LifetimeSessions={2}, DaysReturned={3}",
			                      DailySessions,
			                      WeeklySessions,
			                      LifetimeSessions,
			                      DaysReturned);
		}
	}
}
