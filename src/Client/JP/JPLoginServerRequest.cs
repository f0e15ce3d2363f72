/*
 * Login request sent to /player/login/{uuid}. It carries the access token, uuid, su, version and
 * the device identifier, while the login method stays on the client. Timeout defaults to 10 and
 * retries to 3.
 */
using Newtonsoft.Json;

using UnityEngine;

namespace RENNOTIA.Client.JP {
    public class JPLoginServerRequest : JPServerRequest {
        /// <summary>
        /// JsonIgnore keeps the method out of the payload, so it is read only by client code that
        /// holds the request.
        /// </summary>
        [JsonIgnore]
        public LoginMethod LoginMethod { get; private set; }

        [JsonProperty("accessToken")]
        public string AccessToken {
            get;
            set;
        }

        [JsonProperty("uuid")]
        public string UUID {
            get;
            set;
        }

        [JsonProperty("su")]
        public string SU {
            get;
            set;
        }

        [JsonProperty("uuuid")]
        public string uuuid {
            get; private set;
        }

        [JsonProperty("version")]
        public string Version {
            get;
            private set;
        }

        public JPLoginServerRequest(LoginMethod method, string UUID, string accessToken, string SU, string version, float timeout = 10.0f, int retries = 3) : base("/player/login/{uuid}", timeout, retries) {
            LoginMethod = method;
            this.UUID = UUID;
            AccessToken = accessToken;
            this.SU = SU;
            // Read from Unity's SystemInfo when the request is built, so each request carries the
            // identifier of the device that created it.
            uuuid = SystemInfo.deviceUniqueIdentifier;
            Version = version;
        }
    }
}
