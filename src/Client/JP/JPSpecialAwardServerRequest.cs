/*
 * Credit adjustment request that sends player, amount, line bet, game and a key. The key is
 * computed from a fixed prefix and some of those values.
 */
using Newtonsoft.Json;
using UnityEngine;

using System.Security.Cryptography;

namespace RENNOTIA.Client.JP {
    [JsonObject(MemberSerialization.OptIn)]
    public class JPSpecialAwardServerRequest : JPServerRequest {
        [JsonProperty("playerID")]
        protected int PlayerID { get; set; }

        [JsonProperty("amount")]
        protected long Award { get; set; }

        [JsonProperty("key")]
        protected string Key { get; set; }

        [JsonProperty("lineBet")]
        protected long LineBet { get; private set; }

        [JsonProperty("game")]
        protected int Game { get; private set; }

        /// <summary>
        /// Has no JsonProperty, so under opt-in serialization it is not sent; it only feeds the
        /// key.
        /// </summary>
        protected int LifetimeSpins { get; set; }

        public JPSpecialAwardServerRequest(int playerID, long award, int lifetimeSpins, long lineBet = 0, int game = -1) : base("/player/adjust/{playerID}/{amount}/{key}") {
            PlayerID = playerID;
            Award = award;
            LifetimeSpins = lifetimeSpins;
            // Must run after PlayerID, Award and LifetimeSpins are set, because GenerateKey reads
            // them. LineBet and Game are not part of the hash.
            Key = GenerateKey();
            LineBet = lineBet;
            Game = game;
        }

        protected string GenerateKey() {
            // The values are appended with no separators, so PlayerID 7, Award 500 and
            // LifetimeSpins 12 add 750012.
            string message = "REQUEST_KEY_SALT_PLACEHOLDER" + PlayerID.ToString() + Award.ToString() + LifetimeSpins.ToString();

            return message.Md5Sum();
        }
    }
}
