/*
 * Concrete bundle manifest that adds nothing to the base class.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client {
	[JsonObject(MemberSerialization.OptIn)]
	public class SGSlotAssetBundleManifest : SGBaseAssetBundleManifest {
		public SGSlotAssetBundleManifest() {
		}
	}
}
