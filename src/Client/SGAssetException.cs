/*
 * Defines the asset exception types. SGAssetException and its subclasses carry the asset name.
 * SGAssetBundleDownloadException carries the bundle manifest, and its timeout subclass adds the
 * timeout and retry count. Several constructors build a fixed message and chain to a fuller
 * overload.
 */
using System;

namespace RENNOTIA.Client {
	public class SGAssetException : SGException {
		public string AssetName { get; private set; }

		public SGAssetException (string name) : base() {
			this.AssetName = name;
		}
		
		public SGAssetException (string name, string message) : base(message) {
			this.AssetName = name;
		}
		
		public SGAssetException (string name, string message, Exception inner) : base(message, inner) {
			this.AssetName = name;
		}
	}

	public class SGAssetBundleDownloadException : SGException {
		public SGBaseAssetBundleManifest Bundle { get; private set; }
	
		/// <summary>
		/// The default message reads Name and Version from the bundle, so this overload needs a
		/// non-null bundle.
		/// </summary>
		public SGAssetBundleDownloadException (SGBaseAssetBundleManifest bundle) : this(bundle, "Failed to download asset bundle \"" + bundle.Name + "\" verison \"" + bundle.Version + "\".") { }
		
		/// <summary>
		/// Chains with a null inner exception, so every overload ends in the three-argument
		/// constructor that stores the bundle.
		/// </summary>
		public SGAssetBundleDownloadException (SGBaseAssetBundleManifest bundle, string message) : this (bundle, message, null) { }
		
		public SGAssetBundleDownloadException (SGBaseAssetBundleManifest bundle, string message, Exception inner) : base(message, inner) {
			this.Bundle = bundle;
		}
	}

	public class SGAssetBundleDownloadTimeoutException : SGAssetBundleDownloadException {
		public float Timeout { get; private set; }
		public int Retries { get; private set; }
		
		/// <summary>
		/// Builds its message from the retry count and the timeout, and passes both values on
		/// unchanged.
		/// </summary>
		public SGAssetBundleDownloadTimeoutException (SGBaseAssetBundleManifest bundle, float timeout, int retries) : this(bundle, timeout, retries, "AssetBundle download timed out after \"" + retries + " and timeout of \"" + timeout + ".") { }
		
		public SGAssetBundleDownloadTimeoutException (SGBaseAssetBundleManifest bundle, float timeout, int retries, string message) : this(bundle, timeout, retries, message, null) { }
		
		public SGAssetBundleDownloadTimeoutException (SGBaseAssetBundleManifest bundle, float timeout, int retries, string message, Exception inner) : base(bundle, message, inner) {
			this.Timeout = timeout;
			this.Retries = retries;
		}
	}

	public class SGAssetManifestNotFoundException : SGAssetException {
		public string ManifestName { get; private set; }
		/// <summary>
		/// Passes the manifest name to the base as AssetName; the message asks for the asset
		/// service manifest to be set up.
		/// </summary>
		public SGAssetManifestNotFoundException (string name) : base (name, "AssetManifest named \"" + name + "\" not loaded.  " +
			"Please setup asset service manifest.") { }
		public SGAssetManifestNotFoundException (string name, Exception inner) : base (name, "AssetManifest named \"" + name + "\" not loaded.  " +
			"Please setup asset service manifest.", inner) { }
	}

	public class SGDuplicateAssetException : SGAssetException {
		/// <summary>
		/// Thrown for a name that is already taken; the name goes into AssetName.
		/// </summary>
		public SGDuplicateAssetException (string name) : base (name, "Asset named \"" + name + "\" already exists, " +
			"please specify a unique name.") { }
		public SGDuplicateAssetException (string name, Exception inner) : base (name, "Asset named \"" + name + "\" already exists, " +
			"please specify a unique name.", inner) { }
	}

	public class SGAssetNotLoadedException : SGAssetException {
		/// <summary>
		/// Per its message, raised when an asset is created before it was part of a load request.
		/// </summary>
		public SGAssetNotLoadedException (string name) : base (name, "Asset named \"" + name + "\" has not been loaded.  " +
			"Please ensure an asset is added to a load request before it in created.") { }
		public SGAssetNotLoadedException (string name, Exception inner) : base (name, "Asset named \"" + name + "\" has not been loaded.  " +
			"Please ensure an asset is added to a load request before it in created.", inner) { }
	}
}
