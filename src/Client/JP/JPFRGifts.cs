/*
 * Gift and friend request types, each carrying the player ID under the JSON name player, which
 * matches the braced player segment in its path. The accept requests target one gift or all gifts,
 * and the info request also carries the access token. The two report requests flatten a list of
 * friend IDs into one comma-separated string, and the reset request targets /gifts/reset.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RENNOTIA.Client.JP {
    public class JPAcceptAllGiftsRequest : JPServerRequest {
        [JsonProperty("player")]
        public int Player { get; private set; }

        public JPAcceptAllGiftsRequest(int playerId) : base("/gifts/accept_all/{player}") {
            Player = playerId;
        }
    }

    public class JPAcceptGiftRequest : JPServerRequest {
        [JsonProperty("player")]
        public int Player { get; private set; }
        [JsonProperty("giftId")]
        public int GiftId { get; private set; }

        /// <summary>
        /// Both IDs appear as braced path segments whose names match the player and giftId JSON
        /// names.
        /// </summary>
        public JPAcceptGiftRequest(int playerId, int giftId) : base("/gifts/accept/{player}/{giftId}") {
            Player = playerId;
            GiftId = giftId;
        }
    }

    public class JPGiftsInfoRequest : JPServerRequest {
        [JsonProperty("player")]
        public int Player { get; private set; }
        [JsonProperty("accessToken")]
        public string AccessToken { get; private set; }

        /// <summary>
        /// Unlike the other gift requests, info also sends the access token.
        /// </summary>
        public JPGiftsInfoRequest(int playerId, string accessToken) : base("/gifts/info/{player}") {
            Player = playerId;
            AccessToken = accessToken;
        }
    }

    public class JPReportGiftedRequest : JPServerRequest {
        [JsonProperty("player")]
        public int Player { get; private set; }
        [JsonProperty("ids")]
        public string giftedIdsCommaSeparated { get; private set; }

        public JPReportGiftedRequest(int playerId, List<string> ids) : base("/friend/gift/{player}") {
            Player = playerId;

            // Joins the IDs with commas and no spaces, so ["a", "b"] gives "a,b". An empty list
            // gives an empty string, and a null list throws on ToArray.
            giftedIdsCommaSeparated = string.Join(",", ids.ToArray());
        }
    }

    public class JPReportInvitedRequest : JPServerRequest {
        [JsonProperty("player")]
        public int Player { get; private set; }
        [JsonProperty("ids")]
        public string invitedIdsCommaSeparated { get; private set; }

        public JPReportInvitedRequest(int playerId, List<string> ids) : base("/friend/invite/{player}") {
            Player = playerId;

            // Uses the same comma-joined format as the gifted report, but is sent to the invite
            // path.
            invitedIdsCommaSeparated = string.Join(",", ids.ToArray());
        }
    }

    public class JPResetGiftsRequest : JPServerRequest {
        [JsonProperty("player")]
        public int Player { get; private set; }

        public JPResetGiftsRequest(int playerId) : base("/gifts/reset/{player}") {
            Player = playerId;
        }
    }
}
