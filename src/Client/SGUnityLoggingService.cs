/*
 * Every call goes straight to UnityEngine.Debug. The overloads that take a level put it in
 * brackets before the text, and nothing is filtered by level.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Client
{
	/// <summary>
	/// Standalone logger that writes to the Unity console. It works without a client, so it is the
	/// fallback wherever no Logger is configured.
	/// </summary>
	public class SGUnityLoggingService : SGService, ISGLoggingService
	{
		/// <summary>
		/// These methods use new, so they hide the SGService methods rather than override them. A
		/// call through a reference typed as SGService runs the base method, which forwards through
		/// its Logger property.
		/// </summary>
		public new void Log(string message) { Debug.Log(message); }
		public new void Log(object obj) { Debug.Log(obj); }
		public new void Log(LogLevel level, string message) { Debug.Log(Format(level, message)); }
		public new void Log(LogLevel level, object obj) { Debug.Log(Format(level, obj)); }
		public new void LogWarning(string message) { Debug.LogWarning(message); }
		public new void LogWarning(object obj) { Debug.LogWarning(obj); }
		public new void LogWarning(LogLevel level, string message) { Debug.LogWarning(Format(level, message)); }
		public new void LogWarning(LogLevel level, object obj) { Debug.LogWarning(Format(level, obj)); }
		public new void LogError(string message) { Debug.LogError(message); }
		public new void LogError(object obj) { Debug.LogError(obj); }
		public new void LogError(LogLevel level, string message) { Debug.LogError(Format(level, message)); }
		public new void LogError(LogLevel level, object obj) { Debug.LogError(Format(level, obj)); }
		public new void LogException(Exception ex) { Debug.LogException(ex); }
		/// <summary>
		/// With a level, the exception goes out through Debug.LogError as its formatted string, not
		/// through Debug.LogException as in the overload above.
		/// </summary>
		public new void LogException(LogLevel level, Exception ex) { Debug.LogError(Format(level, ex)); }

		private static string Format(LogLevel level, object obj) {
			// For level L and the text "ready" the result is "[" + L + "] ready". A null obj joins
			// as empty text and leaves "[L] ".
			return "[" + level + "] " + obj;
		}
	}
}
