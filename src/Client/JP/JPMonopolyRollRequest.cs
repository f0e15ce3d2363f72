/*
 * Roll request for one player. The path holds a {playerID} template and the id is serialized under
 * the same key; the defaults are timeout 10 and three retries.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
	public class JPMonopolyRollRequest : JPServerRequest {

		public JPMonopolyRollRequest(int playerID, float timeout = 10.0f, int retries = 3) : base("/monopoly/roll/{playerID}", timeout, retries, 100) {
			this.PlayerID = playerID;
		}

		[JsonProperty("playerID")]
		protected int PlayerID { get; private set; }
	}
}
