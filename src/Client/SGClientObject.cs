/*
 * Gives plain C# objects the same client-backed logging and event forwarding as the MonoBehaviour
 * base. It also lets them run coroutines by handing each coroutine to the client. The client and
 * its logger are read from SGGlobals once, in the constructor. Every other member forwards to one
 * of those two.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace RENNOTIA.Client {
    public class SGClientObject<T> : ISGLogging, ISGMonoBehaviour
        where T : class, ISGClient {
        /// <summary>
        /// Logger is set only when a client of type T exists at construction time. Logging through
        /// this object therefore depends on that client having been initialized first.
        /// </summary>
        protected SGClientObject() {
            Client = SGSingleton<SGGlobals>.Instance.GetClient<T>();

            if(Client != null)
                Logger = Client.Logger;
        }

        private T m_client;
        protected T Client {
            get {
                return m_client;
            }
            private set {
                this.m_client = value;
            }
        }

        private ISGLogging m_logger;
        private ISGLogging Logger {
            get {
                return m_logger;
            }
            set {
                this.m_logger = value;
            }
        }

        #region Logging

        public void Log(string message) {
            Logger.Log(message);
        }

        public void Log(object obj) {
            Logger.Log(obj);
        }

        public void Log(LogLevel level, string message) {
            Logger.Log(level, message);
        }

        public void Log(LogLevel level, object obj) {
            Logger.Log(level, obj);
        }

        public void LogWarning(string message) {
            Logger.LogWarning(message);
        }

        public void LogWarning(object obj) {
            Logger.LogWarning(obj);
        }

        public void LogWarning(LogLevel level, string message) {
            Logger.LogWarning(level, message);
        }

        public void LogWarning(LogLevel level, object obj) {
            Logger.LogWarning(level, obj);
        }

        public void LogError(string message) {
            Logger.LogError(message);
        }

        public void LogError(object obj) {
            Logger.LogError(obj);
        }

        public void LogError(LogLevel level, string message) {
            Logger.LogError(level, message);
        }

        public void LogError(LogLevel level, object obj) {
            Logger.LogError(level, obj);
        }

        public void LogException(Exception ex) {
            Logger.LogException(ex);
        }

        public void LogException(LogLevel level, Exception ex) {
            Logger.LogException(level, ex);
        }

        #endregion Logging

        #region Event Broadcasting

        /// <summary>
        /// Unlike the MonoBehaviour and ScriptableObject versions, this Add has no default
        /// priority.
        /// </summary>
        public void Add<V>(UnityEngine.Events.UnityAction<V> receiver, uint priority) {
            Client.Add<V>(receiver, priority);
        }

        public bool Broadcast(object args) {
            return Client.Broadcast(args);
        }

        public void Remove<V>(UnityEngine.Events.UnityAction<V> receiver) {
            Client.Remove<V>(receiver);
        }

        #endregion Event Broadcasting

        #region Coroutines

        /// <summary>
        /// Coroutines run on the client object, so they depend on the client staying active rather
        /// than on this object.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator coroutine) {
            return Client.StartCoroutine(coroutine);
        }

        /// <summary>
        /// The name-based overload looks the method up on the client object, so the named method
        /// must exist there and not only on this class.
        /// </summary>
        public Coroutine StartCoroutine(string coroutine, object value) {
            return Client.StartCoroutine(coroutine, value);
        }

        /// <summary>
        /// Yielding the started coroutine makes the caller wait until the client's parallel
        /// coroutine has finished.
        /// </summary>
        public IEnumerator ParallelCoroutine(IEnumerable<IEnumerator> coroutines) {
            yield return StartCoroutine(Client.ParallelCoroutine(coroutines));
        }

        /// <summary>
        /// Nothing here tracks which coroutines this object started, so the call acts on the client
        /// as a whole.
        /// </summary>
        public void StopAllCoroutines() {
            Client.StopAllCoroutines();
        }

        public void StopCoroutine(IEnumerator coroutine) {
            Client.StopCoroutine(coroutine);
        }

        public void StopCoroutine(string coroutine) {
            Client.StopCoroutine(coroutine);
        }

        #endregion
    }
}
