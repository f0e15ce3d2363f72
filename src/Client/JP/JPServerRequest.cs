/*
 * Abstract base for every JP server request. It holds the endpoint template, timeout, retries,
 * weight and response slot, and tracks progress, completion and failure through four UnityEvents.
 * The constructor adds internal listeners, so that invoking OnProgress, OnComplete or OnException
 * updates Progress, IsDone and Exception. Callers then add their own listeners on top of these.
 * Only members marked JsonProperty form the request body, and platform and a fresh cache_defeat
 * value come last.
 */
using Newtonsoft.Json;

using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Events;


namespace RENNOTIA.Client.JP {
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class JPServerRequest : SGClientObject<IJPClient>, ISGAsyncRequest, ISGServerRequest {
        private class ProgressEvent : UnityEvent<float> { }
        private class ExceptionEvent : UnityEvent<Exception> { }

        [JsonIgnore]
        public string EndPoint { get; private set; }

        [JsonIgnore]
        public float Timeout { get; private set; }

        [JsonIgnore]
        public int Retries { get; private set; }

        [JsonIgnore]
        public virtual Dictionary<string, string> Header {
            get {
                return null;
            }
        }

        [JsonIgnore]
        public virtual object PostData {
            get; set;
        }

        [JsonIgnore]
        public Type ResponseType {
            get;
            set;
        }

        [JsonIgnore]
        public ISGServerResponse Response {
            get;
            set;
        }

        [JsonIgnore]
        public TextAsset FakeJson {
            get; set;
        }

        [JsonIgnore]
        public float Progress {
            get; protected set;
        }

        [JsonIgnore]
        public Exception Exception {
            get; protected set;
        }

        [JsonIgnore]
        public bool IsDone {
            get; protected set;
        }

        [JsonIgnore]
        public int Weight {
            get; private set;
        }

        [JsonIgnore]
        public UnityEvent OnStarted {
            get; private set;
        }

        [JsonIgnore]
        public UnityEvent<float> OnProgress {
            get; private set;
        }

        [JsonIgnore]
        public UnityEvent OnComplete {
            get; private set;
        }

        [JsonIgnore]
        public UnityEvent<Exception> OnException {
            get; private set;
        }

        /// <summary>
        /// The defaults here are 10 retries and a weight of 100. Many subclasses pass 3 retries,
        /// but those that call base with only an endpoint get 10.
        /// </summary>
        protected JPServerRequest(string endPoint, float timeout = 10.0f, int retries = 10, int weight = 100) {
            EndPoint = endPoint;
            Timeout = timeout;
            Retries = retries;
            IsDone = false;
            Progress = 0f;
            Exception = null;
            Weight = weight;
            OnStarted = new UnityEvent();
            OnProgress = new ProgressEvent();
            OnComplete = new UnityEvent();
            OnException = new ExceptionEvent();
            
            // Starting clears IsDone, so a request that is run again after completing reads as in
            // flight.
            OnStarted.AddListener(() => {
                Progress = 1f;
                IsDone = false;
            });

            OnProgress.AddListener((progress) => {
                Progress = progress;
            });

            // A failure also counts as done, so callers tell success from failure by checking
            // Exception.
            OnException.AddListener((ex) => {
                Exception = ex;
                IsDone = true;
            });

            OnComplete.AddListener(() => {
                Progress = 1f;
                IsDone = true;
            });
        }

        /// <summary>
        /// Clears the run state and the response so the request can be reused. Listeners, endpoint
        /// and ResponseType are kept.
        /// </summary>
        public void Reset() {
            Progress = 0f;
            Exception = null;
            IsDone = false;
            Response = null;
        }

        /// <summary>
        /// Read from the client's device at serialization time. Its Order places it just before
        /// cache_defeat and after every property that has no Order.
        /// </summary>
        [JsonProperty("platform", Order = int.MaxValue - 1)]
        protected SGLegacyPlatform Platform {
            get { return Client.Device.LegacyPlatform; }
        }

        /// <summary>
        /// Returns a new GUID on every read, so each serialization of the same request yields a
        /// different value. Sending one request twice gives two distinct cache_defeat strings.
        /// </summary>
        [JsonProperty("cache_defeat", Order = int.MaxValue)]
        protected string CacheDefeat {
            get {
                return Guid.NewGuid().ToString();
            }
        }
    }
}
