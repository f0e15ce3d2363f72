/*
 * Tournament info request, built like the collect request but with its own path prefix.
 */
namespace RENNOTIA.Client.JP {
	public class JPTournamentInfoRequest : JPPlayerIndexedServerRequest {
		public JPTournamentInfoRequest(int playerID) : base(playerID, "/tournament/info/", 10.0f, 3) {
		}

	}
}
