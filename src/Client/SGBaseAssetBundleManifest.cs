/*
 * Holds the JSON-described identity of an asset bundle, its cache location and its download and
 * decompression progress. The constructor wires the download and decompression events into the
 * inherited request events. Listeners on the inherited events see one progress value: download
 * fills the first half and decompression the second. OnStarted fires when the download starts, and
 * OnComplete fires only when decompression completes.
 */
using System;
using Newtonsoft.Json;
using System.IO;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client {
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public abstract class SGBaseAssetBundleManifest : SGAsyncRequestObject {
		protected SGBaseAssetBundleManifest() {
			// Setup Download callbacks
			var downloadFactor = 0.5f;
			this.OnDownloadStarted = new UnityEvent();
			this.OnDownloadStarted.AddListener(delegate {
				DownloadProgress = 0;
				OnStarted.Invoke();
			});
			this.OnDownloadProgress = new ProgressEvent();
			this.OnDownloadProgress.AddListener(delegate(float progress) {
				this.DownloadProgress = progress;
				OnProgress.Invoke(downloadFactor * progress);
			});
			this.OnDownloadComplete = new UnityEvent();
			this.OnDownloadComplete.AddListener(delegate {
				this.DownloadProgress = 1;
				OnProgress.Invoke(downloadFactor);
			});
			
			// Setp Decompression callbacks
			this.OnDecompressionStarted = new UnityEvent();
			this.OnDecompressionStarted.AddListener(delegate {
				this.DecompressionProgress = 0;
				this.IsDecompressed = false;
			});
			this.OnDecompressionProgress = new ProgressEvent();
			this.OnDecompressionProgress.AddListener(delegate(float progress) {
				this.DecompressionProgress = progress;
				OnProgress.Invoke(downloadFactor + (1 - downloadFactor) * progress);
			});
			this.OnDecompressionComplete = new UnityEvent();
			this.OnDecompressionComplete.AddListener(delegate {
				this.DecompressionProgress = 1;
				IsDecompressed = true;
				OnComplete.Invoke();
			});
		}

		// Json Properties
		[JsonProperty("n")] public string Name { get; protected set; }
		/// <summary>
		/// The long keys have only setters, so they are accepted on read and forwarded to the
		/// short-key properties, while only n, s and v are written.
		/// </summary>
		[JsonProperty ("name")] private string NameOld { set { Name = value; } }
		/// <summary>
		/// Setting Size also sets Weight by an int cast, so sizes above int.MaxValue wrap around in
		/// the weight.
		/// </summary>
		[JsonProperty("s")] public long Size { get { return m_size;} protected set { m_size = value; Weight = (int)value; }}
		[JsonProperty ("size")] private long SizeOld { set { Size = value; } }
		[JsonProperty("v")] public int Version { get; protected set; }
		[JsonProperty ("version")] private int VersionOld { set { Version = value; } }

		private long m_size;

		[JsonIgnore] public bool IsCached { get { return File.Exists(CachePath.ToSystemPath()); }}
		/// <summary>
		/// Not marked JsonProperty, so under opt-in serialization it is neither read nor written.
		/// </summary>
		public string CachePath { get; set; }

		[JsonIgnore] public bool HasBeenCancelled { get; set; }

		/// <summary>
		/// Reset this instance.
		/// </summary>
		public override void Reset() {
			base.Reset();
			this.HasBeenCancelled = false;
			this.IsDone = false;
			this.IsDecompressed = false;
			this.DownloadProgress = 0;
			this.DecompressionProgress = 0;
		}

		/// <summary>
		/// Cancel this bundle.
		/// </summary>
		public void Cancel () {
			// Unlike Reset, this sets the cancelled flag, does not call the base Reset and raises
			// no event.
			this.HasBeenCancelled = true;
			this.IsDone = false;
			this.IsDecompressed = false;
			this.DownloadProgress = 0;
			this.DecompressionProgress = 0;
		}

		[JsonIgnore] public float DownloadProgress { get; protected set; }
		[JsonIgnore] public UnityEvent OnDownloadStarted { get; private set; }
		[JsonIgnore] public UnityEvent<float> OnDownloadProgress { get; private set; }
		[JsonIgnore] public UnityEvent OnDownloadComplete { get; private set; }
		[JsonIgnore] public bool IsDecompressed { get; set; }
		[JsonIgnore] public float DecompressionProgress { get; set; }
		[JsonIgnore] public UnityEvent OnDecompressionStarted { get; private set; }
		[JsonIgnore] public UnityEvent<float> OnDecompressionProgress { get; private set; }
		[JsonIgnore] public UnityEvent OnDecompressionComplete { get; private set; }
	}
}
