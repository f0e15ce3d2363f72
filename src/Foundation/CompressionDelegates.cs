/*
 * Callback signatures for a compression run, each given the source and destination streams.
 * Started and complete also pass a long size, progress a float, and error the exception.
 */
using System;
using System.IO;

namespace RENNOTIA.Foundation {
    public delegate void CompressionStartedDelegate(Stream src, Stream dst, long size);
    public delegate void CompressionProgressDelegate(Stream src, Stream dst, float progress);
    public delegate void CompressionCompleteDelegate(Stream src, Stream dst, long size);
    public delegate void CompressionErrorDelegate(Stream src, Stream dst, Exception e);
}
