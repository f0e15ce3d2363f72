/*
 * Progress callback for a compression job, given both streams and a float progress value.
 */
using System.IO;

namespace RENNOTIA.Client 
{
	public delegate void ISGCompressionProgressDelegate (Stream src, Stream dst, float progress);
}
