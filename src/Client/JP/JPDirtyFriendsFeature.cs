/*
 * Opt-in JSON model that adds no data of its own; its ToString prints only the Enabled value
 * inherited from the base config.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("dirty_friends", MemberSerialization=MemberSerialization.OptIn)]
    public class JPDirtyFriendsFeature : JPDirtyFriendsConfig{
        public JPDirtyFriendsFeature () : base() {}

        public override string ToString () {
            return string.Format ("[JPDirtyFriendsFeature: Enabled={0}]", Enabled);
        }
    }
}
