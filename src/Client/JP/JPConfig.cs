/*
 * Abstract base for the client feature configs; it adds nothing to SGConfig.
 */
using RENNOTIA.Client;

using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    [JsonObject("JPConfig_abstract", MemberSerialization = MemberSerialization.OptIn)]
    public abstract class JPConfig : SGConfig
    {

    }
}
