/*
 * Reply to an asset bundle version query. It adds version, platform and minimum version to the
 * base reply fields, and exposes the minimum through IJPMinimumVersionEvent.
 */
using System;
using Newtonsoft.Json;
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP {
	[JsonObject(MemberSerialization.OptIn)]
	public class JPSlotGameAssetBundleVersionServerResponse : JPServerResponse, IJPMinimumVersionEvent {
		public JPSlotGameAssetBundleVersionServerResponse() {
		}

		[JsonProperty("version")]
		public int Version {
			get;
			private set;
		}

		[JsonProperty("platform")]
		public string Platform {
			get;
			private set;
		}

		[JsonProperty("minimum_version")]
		public int MinimumVersion {
			get;
			private set;
		}
	}
}
