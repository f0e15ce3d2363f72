/*
 * Exposes the player record's UUID through ISGUUIDEvent; UUID throws when the reply carries no
 * player.
 */
using Newtonsoft.Json;
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP {
	[JsonObject(MemberSerialization.OptIn)]
	public class JPUUIDConfigResponse : JPServerResponse, ISGUUIDEvent {
		public JPUUIDConfigResponse() {
		}

		[JsonIgnore]
		public string UUID { get { return Player.UUID; } }
	}
}
