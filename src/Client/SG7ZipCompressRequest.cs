/*
 * Compresses a source stream into the LZMA format on a background thread. StartRequest creates the
 * encoder, starts DoCompress at the request's priority and returns the source length as the total
 * work to report against. DoCompress writes the coder properties, then an 8-byte source length,
 * then the coded data. The encoder calls SetProgress as it goes, so progress is the fraction of
 * input consumed.
 */
using SevenZip.Sdk.Compression.Lzma;
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client {
    internal class SG7ZipCompressRequest : SG7ZipRequest {
        private Encoder m_coder;
        private Encoder Coder {
            get {
                return m_coder;
            }
            set {
                this.m_coder = value;
            }
        }

        internal SG7ZipCompressRequest(ISG7ZipRequestManager parent, Stream src, Stream dst, ISGCompressionStartedDelegate onStart, ISGCompressionProgressDelegate onProgress, ISGCompressionCompleteDelegate onComplete, ISGCompressionErrorDelegate onError, System.Threading.ThreadPriority priority) : base(parent, src, dst, onStart, onProgress, onComplete, onError, priority) {
        }

        protected override long StartRequest() {
            Coder = new Encoder();

            Thread = new Thread(DoCompress);
            Thread.Priority = Priority;
            Thread.Start();

            return Src.Length;
        }

        public override void SetProgress(long inSize, long outSize) {
            Progress = (float)((double)inSize / Src.Length);
        }
        
        private void DoCompress()
        {
            Coder.WriteCoderProperties(Dst);
            // The uncompressed length goes between the properties and the data. The decompress
            // request reads it back as 8 bytes, low byte first.
            Dst.Write(BitConverter.GetBytes(Src.Length), 0, 8);

            try {
                // Passing -1 as the output size leaves it unbounded, so only the input length
                // limits the coder.
                Coder.Code(Src, Dst, Src.Length, -1, this);
            } catch (Exception ex) {
                // With no error callback the failure is rethrown on the worker thread. Otherwise
                // it is stored in Exception for the base request to handle.
                if(OnError == null)
                    throw ex;
                Exception = ex;
            }

        }
    }
}
