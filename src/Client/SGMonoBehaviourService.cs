/*
 * Gives component-based services an id, a reference count and a client, and forwards event
 * broadcasting and logging to that client. Awake checks the global permission flag and then clears
 * it, so each time the flag is set it admits one component. The broadcasting calls use Provider
 * directly, so Initialize has to run before them. Logging falls back to the Unity logging
 * singleton while there is no client or the client has no logger. Destroying the component
 * disposes it.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
	/// <summary>
	/// Base of the services that live as components on the client's "Services" object. Only the
	/// client adds them: it sets SGGlobals.AllowAddMonoBehaviourService right before AddComponent,
	/// and Awake takes the permission back. Destroying the component disposes the service.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class SGMonoBehaviourService : SGMonoBehaviour, ISGMonoBehaviourService
	{
		public Guid Id { get; set; }

		public int ReferenceCount { get; set; }

		public ISGClient Provider { get; private set; }

		protected ISGClient Client {
			get {
				return Provider;
			}
		}

		protected bool Disposed { get; private set; }

		protected virtual void Awake() {
			if (!SGSingleton<SGGlobals>.Instance.AllowAddMonoBehaviourService)
				Debug.LogError(GetType().Name + " is a service: only the client may add it.");
			// Cleared even when the check failed, so a later component added without setting the
			// flag again is reported too.
			SGSingleton<SGGlobals>.Instance.AllowAddMonoBehaviourService = false;
		}

		public virtual void Initialize(ISGClient provider) {
			Provider = provider;
		}

		public virtual void StartService() {
		}

		protected virtual void OnDestroy() {
			Dispose();
		}

		/// <summary>
		/// Disposed makes repeat calls, such as an explicit Dispose followed by OnDestroy, return
		/// early. This only holds if overrides of Dispose(bool) call the base version, which is
		/// what sets Disposed.
		/// </summary>
		public void Dispose() {
			if (Disposed)
				return;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			Disposed = true;
		}

		#region Event Broadcasting

		public void Add<T>(UnityAction<T> receiver, uint priority = uint.MaxValue) { Provider.Add<T>(receiver, priority); }
		public bool Broadcast(object args) { return Provider.Broadcast(args); }
		public void Cancel(object args) { Provider.Cancel(args); }
		public void Remove<T>(UnityAction<T> receiver) { Provider.Remove<T>(receiver); }

		#endregion Event Broadcasting

		#region Logging

		private ISGLogging Logger {
			get {
				if (Provider != null && Provider.Logger != null)
					return Provider.Logger;
				return SGSingleton<SGUnityLoggingService>.Instance;
			}
		}

		public void Log(string message) { Logger.Log(message); }
		public void Log(object obj) { Logger.Log(obj); }
		public void Log(LogLevel level, string message) { Logger.Log(level, message); }
		public void Log(LogLevel level, object obj) { Logger.Log(level, obj); }
		public void LogWarning(string message) { Logger.LogWarning(message); }
		public void LogWarning(object obj) { Logger.LogWarning(obj); }
		public void LogWarning(LogLevel level, string message) { Logger.LogWarning(level, message); }
		public void LogWarning(LogLevel level, object obj) { Logger.LogWarning(level, obj); }
		public void LogError(string message) { Logger.LogError(message); }
		public void LogError(object obj) { Logger.LogError(obj); }
		public void LogError(LogLevel level, string message) { Logger.LogError(level, message); }
		public void LogError(LogLevel level, object obj) { Logger.LogError(level, obj); }
		public void LogException(Exception ex) { Logger.LogException(ex); }
		public void LogException(LogLevel level, Exception ex) { Logger.LogException(level, ex); }

		#endregion Logging
	}
}
