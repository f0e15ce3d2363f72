/*
 * Common shape of server replies. It uses an opt-in JSON mapping of status, error reason, feature
 * and config maps, and the player, lobby, store and gift records, and IsOk decides success from
 * the status string.
 */
using System;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
	[JsonObject(MemberSerialization.OptIn)]
	public class JPServerResponse : ISGServerResponse {
		public JPServerResponse() {
		}

		/// <summary>
		/// The order value near int.MinValue sorts status ahead of the other fields when the reply
		/// is serialized.
		/// </summary>
		[JsonProperty(PropertyName="status", Order=-2147483647)]
		string Status { get; set; }
		[JsonProperty(PropertyName="reason")]
		public int ErrorReason { get; set; }
		[JsonProperty("features")]
		public SGKeyObjects Feature { get; set; }
		[JsonProperty("config")]
		public SGKeyObjects Config { get; set; }
		[JsonProperty("player")]
		public JPPlayerRecord Player { get; private set; }
		[JsonProperty("settings")]
		public JPPlayerSettingsRecord PlayerSettings { get; private set; }
		[JsonProperty("games")]
		public JPSlotData[] Slots { get; private set; }
		[JsonProperty("shops")]
		public JPStoreModelData Shops { get; private set; }
		[JsonProperty("sessions")]
		public JPSessionModel Sessions { get; private set; }
		[JsonProperty("layout")]
		public JPGameLobbyLayoutRecord GameLobbyLayout { get; private set; }
		[JsonProperty("gift_data")]
		public JPGiftsDataRecord GiftsData { get; private set; }
		[JsonProperty("level_up")]
		public JPLevelUpRecord LevelUp { get; private set; }
		public bool IsOk {get {
				// Case is ignored, so "OK" also counts. A reply with no status leaves Status null,
				// and this line then throws.
				return Status.Equals("ok", StringComparison.InvariantCultureIgnoreCase);
			}}
	}
}
