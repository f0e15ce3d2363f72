using System.Collections.Generic;
using System.IO;
using System.Threading;
using Newtonsoft.Json;

namespace RENNOTIA.Client
{
	/// <summary>
	/// LZMA compression on worker threads. Jobs are keyed by their source stream; Update polls them
	/// on the main thread, so every callback runs there.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class SG7ZipCompressionService : SGMonoBehaviourService, ISGCompressionService, ISG7ZipRequestManager
	{
		private readonly Dictionary<Stream, SG7ZipRequest> m_requests = new Dictionary<Stream, SG7ZipRequest>();

		public string FileExtension {
			get { return ".lzma"; }
		}

		public void Compress(Stream src, Stream dst, ISGCompressionStartedDelegate onStart = null, ISGCompressionProgressDelegate onProgress = null,
			ISGCompressionCompleteDelegate onComplete = null, ISGCompressionErrorDelegate onError = null, ThreadPriority priority = ThreadPriority.Normal) {
			Begin(new SG7ZipCompressRequest(this, src, dst, onStart, onProgress, onComplete, onError, priority));
		}

		public void Decompress(Stream src, Stream dst, ISGCompressionStartedDelegate onStart = null, ISGCompressionProgressDelegate onProgress = null,
			ISGCompressionCompleteDelegate onComplete = null, ISGCompressionErrorDelegate onError = null, ThreadPriority priority = ThreadPriority.Normal) {
			Begin(new SG7ZipDecompressRequest(this, src, dst, onStart, onProgress, onComplete, onError, priority));
		}

		private void Begin(SG7ZipRequest request) {
			m_requests.Add(request.Src, request);
			request.Start();
		}

		public bool IsProcessing(Stream src) {
			return src != null && m_requests.ContainsKey(src);
		}

		/// <summary>
		/// The job's worker runs to its end, but none of its callbacks follows.
		/// </summary>
		public void Cancel(Stream src) {
			SG7ZipRequest request;
			if (src != null && m_requests.TryGetValue(src, out request))
				request.Cancel();
		}

		public void CancelAll() {
			foreach (var request in m_requests.Values)
				request.Cancel();
		}

		void ISG7ZipRequestManager.OnComplete(SG7ZipRequest request) {
			m_requests.Remove(request.Src);
		}

		protected virtual void Update() {
			foreach (var request in new List<SG7ZipRequest>(m_requests.Values))
				request.Update();
		}
	}
}
