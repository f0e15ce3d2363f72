/*
 * Restores LZMA data written by the compress request. StartRequest reads the header on the calling
 * thread and, only if it is complete, starts DoDecompress on a background thread. The decoder
 * calls SetProgress, so progress is measured against the size taken from the header. The value
 * StartRequest returns is that decompressed size, or 0 when the header could not be read.
 */
using SevenZip.Sdk.Compression.Lzma;
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.Events;
using System.IO;

namespace RENNOTIA.Client {
    internal class SG7ZipDecompressRequest : SG7ZipRequest {
        private Decoder m_decoder;
        private Decoder Decoder {
            get {
                return m_decoder;
            }
            set {
                this.m_decoder = value;
            }
        }

        private long m_decompressedSize;
        private long DecompressedSize {
            get {
                return m_decompressedSize;
            }
            set {
                m_decompressedSize = value;
            }
        }

        internal SG7ZipDecompressRequest(ISG7ZipRequestManager parent, Stream src, Stream dst, ISGCompressionStartedDelegate onStart, ISGCompressionProgressDelegate onProgress, ISGCompressionCompleteDelegate onComplete, ISGCompressionErrorDelegate onError, System.Threading.ThreadPriority priority) : base(parent, src, dst, onStart, onProgress, onComplete, onError, priority) {

        }

        protected override long StartRequest() {
            Decoder = new Decoder();

            long decompressedSize;
            // When the header is short no thread is started. The error has already gone to OnError
            // or been thrown, and decompressedSize is still 0.
            if (ReadHeader(out decompressedSize)) {
                DecompressedSize = decompressedSize;

                Thread = new Thread(DoDecompress);
                Thread.Priority = Priority;
                Thread.Start();
            }

            return decompressedSize;
        }

        public override void SetProgress(long inSize, long outSize) {
            // Share of the output written: 1024 of 4096 bytes gives 0.25.
            Progress = (float)((double)outSize / DecompressedSize);
        }

        /// <summary>
        /// The header must be the 5 coder property bytes followed by 8 size bytes, exactly as
        /// DoCompress writes them. When either read comes up short, the method reports through
        /// OnError if one is set, and otherwise it throws. It returns false after reporting.
        /// </summary>
        private bool ReadHeader(out long decompressedSize) {
            decompressedSize = 0;

            // Properties
            byte[] properties = new byte[5];
            if (Src.Read(properties, 0, 5) != 5) {
                var exception = new Exception("input .lzma is too short");
                if (OnError != null)
                    OnError(Src, Dst, exception);
                else
                    throw exception;
                return false;
            }
            Decoder.SetDecoderProperties(properties);

            // Decompressed Size
            for (int i = 0; i < 8; i++) {
                // ReadByte returns -1 at end of stream, which is why the check is for a negative
                // value before the cast to byte.
                int i0 = Src.ReadByte();
                if (i0 < 0) {
                    var exception = new Exception("Can't Read 1");
                    if (OnError != null)
                        OnError(Src, Dst, exception);
                    else
                        throw exception;
                    return false;
                }
                decompressedSize |= ((long)(byte)i0) << (8 * i);
            }
            return true;
        }

        private void DoDecompress() {
            // Everything after the 13 header bytes counts as compressed input. The stream must
            // support Length and Position.
            long compressedSize = Src.Length - Src.Position;
            try {
                Decoder.Code(Src, Dst, compressedSize, DecompressedSize, this);
            } catch (Exception ex) {
                // The same error rule as in compression applies: the exception is rethrown without
                // a callback, or stored in Exception when there is one.
                if (OnError == null)
                    throw ex;
                Exception = ex;
            }

        }
    }
}
