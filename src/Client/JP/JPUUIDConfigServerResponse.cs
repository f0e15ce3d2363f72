/*
 * Reply that carries the player id from "player_id". ToString returns an empty string, so logging
 * the reply prints nothing.
 */
using Newtonsoft.Json;
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP {
	[JsonObject(MemberSerialization.OptIn)]
	public class JPUUIDConfigServerResponse : JPServerResponse {
		public JPUUIDConfigServerResponse() {
		}

		[JsonProperty("player_id")]
		public int PlayerId { get; private set; }

		public override string ToString() {
			return string.Empty;
		}

	}
}
