/*
 * Config type mapped under its JSON id with no members beyond the base.
 */
using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("new_player_abstract", MemberSerialization = MemberSerialization.OptIn)]
    public class JPNewPlayerConfig : JPConfig
    {

    }
}
