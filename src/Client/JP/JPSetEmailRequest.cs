/*
 * Email change request on /player/set_email/{playerID} that sends the new email under new and the
 * password under password. Unlike email login, it does not URL-escape the email.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPSetEmailRequest : JPPlayerIndexedServerRequest {
        [JsonProperty("new")]
        protected string NewEmail {
            get; set;
        }

        [JsonProperty("password")]
        protected string Password {
            get; set;
        }

        public JPSetEmailRequest(int playerId, string newEmail, string password) : base(playerId, "/player/set_email/") {
            NewEmail = newEmail;
            Password = password;
        }
    }
}
