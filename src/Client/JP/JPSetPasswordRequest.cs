/*
 * Password change request on /player/set_password/{playerID} that sends the email, old password
 * and new password under the JSON names email, oldpass and newpass.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    public class JPSetPasswordRequest : JPPlayerIndexedServerRequest {
        [JsonProperty("email")]
        protected string Email {
            get; set;
        }

        [JsonProperty("oldpass")]
        protected string OldPassword {
            get; set;
        }

        [JsonProperty("newpass")]
        protected string NewPassword {
            get; set;
        }

        /// <summary>
        /// All three strings are stored exactly as given, with no escaping.
        /// </summary>
        public JPSetPasswordRequest(int playerId, string email, string oldPassword, string newPassword) : base(playerId, "/player/set_password/") {
            Email = email;
            OldPassword = oldPassword;
            NewPassword = newPassword;
        }
    }
}
