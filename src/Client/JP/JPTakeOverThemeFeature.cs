/*
 * Opt-in JSON model holding a theme name and a shop-button value for a takeover theme.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
    [JsonObject("takeover_theme", MemberSerialization=MemberSerialization.OptIn)]
    public class JPTakeoverThemeFeature : JPTakeoverThemeConfig{
        /// <summary>
        /// Both strings start empty rather than null, so callers can use them when the JSON omits
        /// the keys.
        /// </summary>
        public JPTakeoverThemeFeature () : base(){
            Theme = string.Empty;
            ShopButton = string.Empty;
        }
        
        [JsonProperty("theme")]
        public string Theme {
            get; private set;
        }

        [JsonProperty("shop_button")]
        public string ShopButton {
            get; private set;
        }

        public override string ToString () {
            return string.Format ("[JPTakeoverThemeFeature: Theme={0}, ShopButton={1}", Theme, ShopButton);
        }
    }
}
