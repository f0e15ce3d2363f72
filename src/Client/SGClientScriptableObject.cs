/*
 * Gives ScriptableObject assets the same client-backed logging and event forwarding as the other
 * client base classes. Here the client and logger are resolved lazily. The first read of Client or
 * Logger looks the client up in SGGlobals and picks the client's logger, or a standalone Unity
 * logger. An asset loaded before Initialize can therefore still find the client later. Logging
 * methods go through Logger and event methods through Client, so either path triggers the lookup.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace RENNOTIA.Client {
    public class SGClientScriptableObject<T> : ScriptableObject, ISGLogging
        where T : class, ISGClient {

        private T m_client;
        protected T Client {
            get {
                // While no client is found, each read looks again, and each such lookup also
                // replaces the logger.
                if (m_client == null) {
                    m_client = SGGlobals.Instance.GetClient<T>();
                    // Falls back to a standalone Unity logger when there is no client or it has none.
                    if (m_client != null && m_client.Logger != null)
                        Logger = Client.Logger;
                    else
                        Logger = new SGUnityLoggingService();
                }
                return m_client;
            }
            set {
                this.m_client = value;
            }
        }

        private ISGLogging m_logger;
        private ISGLogging Logger {
            get {
                // On the first use of the logger, m_client is also looked up again and overwritten
                // with the current global client.
                if (m_logger == null) {
                    m_client = SGGlobals.Instance.GetClient<T>();
                    if (m_client != null && m_client.Logger != null)
                        Logger = Client.Logger;
                    else
                        Logger = new SGUnityLoggingService();
                }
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

        #region Events

        public void Add<V>(UnityEngine.Events.UnityAction<V> receiver, uint priority = uint.MaxValue) {
            // This goes through the Client getter, which resolves the client on first use.
            Client.Add<V>(receiver, priority);
        }

        public bool Broadcast(object args) {
            return Client.Broadcast(args);
        }

        public void Remove<V>(UnityEngine.Events.UnityAction<V> receiver) {
            Client.Remove<V>(receiver);
        }

        #endregion Events
    }
}
