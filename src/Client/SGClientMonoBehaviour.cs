/*
 * Serves as a MonoBehaviour base that gives components access to the current client of type T,
 * with logging and event calls routed through it. Awake looks the client up in SGGlobals and
 * borrows its logger, or creates a standalone Unity logger when there is no client or no client
 * logger. Every logging method forwards to that logger, and the event methods forward to the
 * client's shared broadcaster.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace RENNOTIA.Client {
    public class SGClientMonoBehaviour<T> : SGMonoBehaviour, ISGLogging
        where T : class, ISGClient {

        private T m_client;
        protected T Client {
            get {
                return m_client;
            }
            set {
                this.m_client = value;
            }
        }

        /// <summary>
        /// The logger is either the client's own logger or a private fallback. Both are chosen
        /// once, in Awake.
        /// </summary>
        private ISGLogging m_logger;
        private ISGLogging Logger {
            get {
                return m_logger;
            }
            set {
                this.m_logger = value;
            }
        }

        /// <summary>
        /// A subclass that overrides Awake must call base.Awake, or Client and Logger stay unset. A
        /// client created after this Awake is not picked up.
        /// </summary>
        protected virtual void Awake() {
            Client = SGSingleton<SGGlobals>.Instance.GetClient<T>();
            if(Client != null && Client.Logger != null)
                Logger = Client.Logger;
            else
                Logger = new SGUnityLoggingService();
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
        /// Receivers go to the client's shared broadcaster, so they stay registered until removed
        /// there.
        /// </summary>
        public void Add<V>(UnityEngine.Events.UnityAction<V> receiver, uint priority = uint.MaxValue) {
            Client.Add<V>(receiver, priority);
        }

        public bool Broadcast(object args) {
            return Client.Broadcast(args);
        }

        public void Remove<V>(UnityEngine.Events.UnityAction<V> receiver) {
            Client.Remove<V>(receiver);
        }

        #endregion Event Broadcasting
    }
}
