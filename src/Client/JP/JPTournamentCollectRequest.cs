/*
 * Tournament collect request that passes the player id and a path prefix, with timeout 10 and
 * three retries.
 */
namespace RENNOTIA.Client.JP {
	public class JPTournamentCollectRequest : JPPlayerIndexedServerRequest {
		public JPTournamentCollectRequest (int playerID) : base(playerID, "/tournament/collect/", 10.0f, 3) {
		}

	}
}
