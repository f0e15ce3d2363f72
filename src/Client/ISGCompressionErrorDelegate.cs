/*
 * Failure callback for a compression job, given both streams and the Exception.
 */
using System;
using System.IO;

namespace RENNOTIA.Client
{
	public delegate void ISGCompressionErrorDelegate(Stream src, Stream dst, Exception e);
}
