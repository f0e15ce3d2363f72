/*
 * Opt-in JSON model with no members of its own; its ToString prints a label with no values.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("layouts", MemberSerialization=MemberSerialization.OptIn)]
    public class JPLayoutsFeature : JPLayoutsConfig{
        public JPLayoutsFeature () : base () {}
        
        public override string ToString () {
            return string.Format ("[JPLayoutsFeature: ]");
        }
    }
}
