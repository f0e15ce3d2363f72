/*
 * Describes one asset in a bundle: name and size come from JSON, the loaded GameObject and owning
 * bundle are set at runtime, and IsLoaded is true once Asset is set.
 */
using Newtonsoft.Json;
using UnityEngine;

namespace RENNOTIA.Client {
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class SGAssetManifest {
		[JsonProperty("n")] public string Name { get; protected set; }
		[JsonProperty("s")] public long Size { get; protected set; }
		
		[JsonIgnore] public GameObject Asset { get; set; }
		[JsonIgnore] public SGAssetBundleManifest Bundle { get; set; }
		
		[JsonIgnore] public bool IsLoaded { get {
				return (Asset != null);
			}}
		[JsonIgnore] public float LoadProgress { get; set; }
	}
}
