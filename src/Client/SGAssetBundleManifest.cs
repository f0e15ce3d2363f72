/*
 * Describes one asset bundle read from JSON, with its assets and the names of its parent bundles,
 * and holds its runtime load state. After deserialization, Setup resolves the parent names against
 * the full bundle table and records this manifest as a dependant of each parent. It also points
 * each asset back at this bundle. Enumerating a manifest yields itself followed by its direct
 * parents.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using UnityEngine;

namespace RENNOTIA.Client {
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class SGAssetBundleManifest : SGBaseAssetBundleManifest, IEnumerable<SGAssetBundleManifest> {
		[JsonProperty ("pb")] protected string[] ParentBundles { get; set; }

		// Json Properties
		[JsonProperty("a")]
		protected SGAssetManifest[] AssetsJson {
			// The JSON array under the key a is copied into and out of a list, so Assets stays a
			// plain enumerable.
			get { return Assets != null ? new List<SGAssetManifest>(Assets).ToArray() : null; }
			set { Assets = value != null ? new List<SGAssetManifest>(value) : null; }
		}

		// Properties
		[JsonIgnore] public IEnumerable<SGAssetManifest> Assets { get; protected set; }
		[JsonIgnore] public IEnumerable<SGAssetBundleManifest> Dependancies { get; private set; }
		[JsonIgnore] public IEnumerable<SGAssetBundleManifest> Dependants { get { return m_dependants; } }

		// States
		[JsonIgnore] public bool IsLoading { get; set; }
		[JsonIgnore] public float LoadProgress { get; set; }
		[JsonIgnore] public Exception LoadException { get; set; }
		[JsonIgnore] public AssetBundle AssetBundle { get; set; }
		[JsonIgnore] public bool IsLoaded { get {
				return (AssetBundle != null);
			}}
		/// <summary>
		/// True when the bundle is loaded and at least one of its assets holds an object; false
		/// when Assets is null.
		/// </summary>
		[JsonIgnore] public bool HasAssetsLoaded { get {
				if (this.IsLoaded && this.Assets != null) {
					foreach (var asset in this.Assets) {
						if (asset.IsLoaded) return true;
					}
				}
				return false;
		}}

		public bool HasDependantsLoaded { get {
				foreach (var child in this.Dependants) {
					if (child.HasAssetsLoaded) return true;
				}
				return false;
		}}

		private List<SGAssetBundleManifest> m_dependants = new List<SGAssetBundleManifest>();

		public void Setup(IDictionary<string, SGAssetBundleManifest> bundles) {
			// Parent dependencies
			var dependancies = new List<SGAssetBundleManifest>();
			if (this.ParentBundles != null) {
				foreach (var parentBundleName in this.ParentBundles) {
					// A parent name missing from the table throws KeyNotFoundException, and each
					// call appends this manifest to the parents' dependant lists again.
					var parentBundle = bundles[parentBundleName];
					dependancies.Add(parentBundle);
					
					// Register as child.
					parentBundle.m_dependants.Add(this);
				}
			}
			this.Dependancies = dependancies;
			
			// Assets
			if (Assets != null) {
				foreach (var asset in this.Assets) {
					asset.Bundle = this;
				}
			}
		}

		// Enumerator providing SGAssetBundle enumerators of this and all dep SGAssetBundles.
		public IEnumerator<SGAssetBundleManifest> GetEnumerator() {
			// Only direct parents follow; their own parents are not walked.
			yield return this;
			if (this.Dependancies != null) {
				foreach (var dependant in this.Dependancies) {
					yield return dependant;
				}
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
