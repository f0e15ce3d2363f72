using System;
using System.IO;
using System.Threading;
using SevenZip.Sdk;

namespace RENNOTIA.Client
{
	/// <summary>
	/// One LZMA job on a worker thread. The worker only sets Progress and Exception; the manager
	/// calls Update on the main thread, which raises the callbacks there and reports the end of the
	/// job back to the manager.
	/// </summary>
	internal abstract class SG7ZipRequest : ICodeProgress
	{
		private float m_reportedProgress = -1;

		protected SG7ZipRequest(ISG7ZipRequestManager parent, Stream src, Stream dst, ISGCompressionStartedDelegate onStart, ISGCompressionProgressDelegate onProgress, ISGCompressionCompleteDelegate onComplete, ISGCompressionErrorDelegate onError, System.Threading.ThreadPriority priority) {
			Parent = parent;
			Src = src;
			Dst = dst;
			OnStart = onStart;
			OnProgress = onProgress;
			OnComplete = onComplete;
			OnError = onError;
			Priority = priority;
		}

		protected ISG7ZipRequestManager Parent { get; private set; }
		public Stream Src { get; private set; }
		public Stream Dst { get; private set; }
		protected Thread Thread { get; set; }
		protected System.Threading.ThreadPriority Priority { get; private set; }
		protected ISGCompressionStartedDelegate OnStart { get; private set; }
		protected ISGCompressionProgressDelegate OnProgress { get; private set; }
		protected ISGCompressionCompleteDelegate OnComplete { get; private set; }
		protected ISGCompressionErrorDelegate OnError { get; private set; }
		public float Progress { get; protected set; }
		public Exception Exception { get; protected set; }
		public long Size { get; private set; }
		public bool Cancelled { get; private set; }

		/// <summary>
		/// Starts the worker and reports the start with the size that the request gives.
		/// </summary>
		public void Start() {
			Size = StartRequest();
			if (OnStart != null)
				OnStart(Src, Dst, Size);
		}

		/// <summary>
		/// Stops reporting; the worker runs to its end, but no callback follows.
		/// </summary>
		public void Cancel() {
			Cancelled = true;
		}

		/// <summary>
		/// Main thread, once a frame. Returns true once the job has ended and the manager was told.
		/// </summary>
		public bool Update() {
			bool running = Thread != null && Thread.IsAlive;
			if (!Cancelled && OnProgress != null && Progress != m_reportedProgress) {
				m_reportedProgress = Progress;
				OnProgress(Src, Dst, Progress);
			}
			if (running)
				return false;
			if (!Cancelled && Thread != null) {
				if (Exception != null) {
					if (OnError != null)
						OnError(Src, Dst, Exception);
				} else if (OnComplete != null) {
					OnComplete(Src, Dst, Size);
				}
			}
			Parent.OnComplete(this);
			return true;
		}

		protected abstract long StartRequest();

		public abstract void SetProgress(long inSize, long outSize);
	}
}
