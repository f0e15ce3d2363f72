/*
 * UUID config request that sends Unity's device identifier under the "uuuid" key, reading it again
 * on each access.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP {
	public class JPUUIDConfigServerRequest : SGUUIDConfigServerRequest<SGUUIDConfigServerResponse> {
		public JPUUIDConfigServerRequest() {
		}

		[JsonProperty("uuuid")]
		public string DeviceID {
			get {
				return UnityEngine.SystemInfo.deviceUniqueIdentifier;
			}
		}
	}
}
