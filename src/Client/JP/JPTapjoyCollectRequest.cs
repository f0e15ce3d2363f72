/*
 * Tapjoy collect request for one player, with timeout 10 and ten retries, where the roll request
 * uses three.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
	public class JPTapjoyCollectRequest : JPServerRequest {
		public JPTapjoyCollectRequest(int playerID) : base("/tapjoy/collect/{playerID}", 10f, 10, 100) {
			PlayerID = playerID;
		}

		[JsonProperty("playerID")]
		protected int PlayerID { get; private set; }
	}
}
