/*
 * Settings save request that turns the settings record into JSON, then UTF-8 bytes, then Base64.
 * It sends that string as values, together with the player ID.
 */
using System;
using System.Text;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject(MemberSerialization.OptIn)]
    public class JPPlayerSettingsSaveServerRequest : JPServerRequest {
        [JsonProperty("playerID")]
        private int PlayerID { get; set; }

        [JsonProperty("values")]
        private string EncodedSettings { get; set; }
        
        public JPPlayerSettingsSaveServerRequest(int playerId, JPPlayerSettingsRecord settings, float timeout = 10, int retries = 3) : base("/settings/save/{playerID}", timeout, retries) {
            PlayerID = playerId;
            
            JsonSerializerSettings jsonSettings = new JsonSerializerSettings ();
            // Include writes members even when they hold default values, so settings that are zero
            // or false still reach the server.
            jsonSettings.DefaultValueHandling = DefaultValueHandling.Include;
            string result = JsonConvert.SerializeObject(settings, Formatting.None, jsonSettings);
            
            // For example, the JSON {} becomes e30=. The record is encoded only once, here, so
            // changes made to it later are not sent.
            EncodedSettings = Convert.ToBase64String(Encoding.UTF8.GetBytes (result));
        }
    }
}
