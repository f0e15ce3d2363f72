using System.Collections.Generic;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// A Facebook friend as the Graph API lists it.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class FacebookFriendData : ISGFacebookFriendModel
    {
        [JsonProperty("id")]
        public string id { get; private set; }

        [JsonProperty("name")]
        public string name { get; private set; }

        string ISGFacebookFriendModel.Id { get { return id; } }
    }

    /// <summary>
    /// The player's friends who play the game ({"data": [friends]}).
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class FacebookPlayingFriendsModel
    {
        [JsonProperty("data")]
        public List<FacebookFriendData> friendData { get; private set; }
    }

    /// <summary>
    /// The player's friends who can be invited ({"data": [friends]}).
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class FacebookGetInvitableFriendsModel
    {
        [JsonProperty("data")]
        public List<FacebookFriendData> friendData { get; private set; }
    }

    /// <summary>
    /// The permissions the player gave the app, read from {"data": [{"permission": name,
    /// "status": "granted" | "declined"}]}.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class FacebookPermissionsModel
    {
        private class Entry
        {
            [JsonProperty("permission")] public string Permission;
            [JsonProperty("status")] public string Status;
        }

        public Dictionary<string, bool> permissionData { get; private set; }

        [JsonProperty("data")]
        private List<Entry> Data
        {
            set
            {
                permissionData = new Dictionary<string, bool>();
                foreach (Entry entry in value)
                    permissionData[entry.Permission] = entry.Status == "granted";
            }
        }
    }

    /// <summary>
    /// The answer of an app request dialog: the ids it was sent to, or cancelled.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class FacebookAppRequestModel
    {
        [JsonProperty("cancelled")]
        public bool cancelled { get; private set; }

        [JsonProperty("to")]
        public List<string> ids { get; private set; }
    }
}
