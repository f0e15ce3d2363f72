/*
 * Email login request that reuses the base login payload with no access token and adds an email
 * and a password.
 */
using Newtonsoft.Json;

using UnityEngine;

namespace RENNOTIA.Client.JP {
    public class JPEmailLoginServerRequest : JPLoginServerRequest {
        [JsonProperty("email")]
        public string Email {
            get; protected set;
        }

        [JsonProperty("password")]
        public string Password {
            get; protected set;
        }

        public JPEmailLoginServerRequest(LoginMethod method, string uuid, string su, string email, string password, string version)
            : base(method, uuid, null, su, version) {
            // The email is URL-escaped here, so for example @ becomes %40. The password is stored
            // exactly as given.
            Email = WWW.EscapeURL(email);
            Password = password;
        }
    }
}
