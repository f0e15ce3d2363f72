/*
 * Extends the Adjust SDK config with one flag read from JSON and a tracking ID that only code
 * assigns.
 */
using System;

using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("adjust_sdk", MemberSerialization = MemberSerialization.OptIn)]
	public class JPAdjustSdkFeature : JPAdjustSdkConfig 
	{
        #region Properties
        /// <summary>
        /// Under opt-in serialization only marked members are mapped, so Json.NET can fill this
        /// through the attribute even though the setter is private.
        /// </summary>
        [JsonProperty("send_seven_day_return")]
		public bool SendSevenDayReturn { get; private set; } 

		/// <summary>
		/// This property has no JsonProperty attribute, so deserialization never fills it under
		/// opt-in mode.
		/// </summary>
		public string trackingID { get; set; }
        #endregion
        #region Overrides
        public override string ToString()
		{
			return String.Format("[JPAdjustSdkFeature: Enabled={0}, SendSevenDayReturn={1}, trackingID={2}]",
                Enabled, SendSevenDayReturn, trackingID);
		}
		#endregion
	}
}
