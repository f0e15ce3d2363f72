/*
 * Opt-in JSON model for lobby messages. It holds two arrays of JPLobbyMessage read from "lobby"
 * and "welcome_message", plus one extra-data object. Each of the three stays null when its key is
 * absent.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("messages", MemberSerialization=MemberSerialization.OptIn)]
    public class JPMessagesFeature : JPMessagesConfig{
        public JPMessagesFeature (): base () {}

        /// <summary>
        /// The protected setters let derived classes replace either message array, while
        /// LobbyMessagesExtraData can only be set here or by the deserializer.
        /// </summary>
        [JsonProperty("lobby")]
        public JPLobbyMessage[] LobbyMessages {
            get; protected set;
        }

        [JsonProperty("welcome_message")]
        public JPLobbyMessage[] LobbyWelcomeMessages {
            get; protected set;
        }

        [JsonProperty("extra_data")]
        public JPLobbyMessagesExtraData LobbyMessagesExtraData {
            get; private set;
        }
        
        
        public override string ToString () {
            return string.Format ("[JPMessagesFeature: Enabled={0}]", Enabled);
        }
    }
}
