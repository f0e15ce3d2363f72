/*
 * Compression service that compresses or decompresses from a source stream into a destination
 * stream. It reports through optional start, progress, completion and error delegates, each of
 * which passes both streams back, so one handler can tell jobs apart. Running jobs can be queried
 * and cancelled by source stream, or all cancelled at once.
 */
using System;
using System.IO;
using System.Threading;

namespace RENNOTIA.Client
{
	public interface ISGCompressionService : IDisposable, ISGLogging, ISGMonoBehaviourService, ISGService, ISGMonoBehaviour, ISGJsonReference
	{
		string FileExtension { get; }

		/// <summary>
		/// Every callback defaults to null, so callers supply only the ones they need. priority is
		/// a System.Threading.ThreadPriority that defaults to Normal.
		/// </summary>
		void Compress(Stream src, Stream dst,
		              ISGCompressionStartedDelegate onStart = null,
		              ISGCompressionProgressDelegate onProgress = null,
		              ISGCompressionCompleteDelegate onComplete = null,
		              ISGCompressionErrorDelegate onError = null,
		              ThreadPriority priority = ThreadPriority.Normal);
		
		void Decompress(Stream src, Stream dst,
		                ISGCompressionStartedDelegate onStart = null,
		                ISGCompressionProgressDelegate onProgress = null,
		                ISGCompressionCompleteDelegate onComplete = null,
		                ISGCompressionErrorDelegate onError = null,
		                ThreadPriority priority = ThreadPriority.Normal);
		
		/// <summary>
		/// IsProcessing and Cancel take only the source stream, so that stream alone identifies a
		/// job.
		/// </summary>
		bool IsProcessing(Stream src);
		void Cancel(Stream src);
		void CancelAll();
	}

}
