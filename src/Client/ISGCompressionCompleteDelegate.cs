/*
 * Completion callback for a compression job, given both streams and a long size.
 */
using System.IO;

namespace RENNOTIA.Client
{
	public delegate void ISGCompressionCompleteDelegate(Stream src, Stream dst, long size);
}
