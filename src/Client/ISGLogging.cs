/*
 * Logging contract with plain, warning, error and exception calls, each of which can be tagged
 * with a LogLevel flag set.
 */
using UnityEngine;
using System;
using Debug = System.Diagnostics.Debug;

namespace RENNOTIA.Client
{
	/// <summary>
	/// Each level is a single bit, so levels combine: Critical | Minor is 1 + 4 = 5, and Testing is
	/// 16.
	/// </summary>
	[Flags]
	public enum LogLevel
	{
		Critical = 1 << 0,
		Major = 1 << 1,
		Minor = 1 << 2,
		Trivial = 1 << 3,
		Testing = 1 << 4,
		/// <summary>
		/// All is -1, which has every bit set and so contains each level above.
		/// </summary>
		All = -1,
	}

	/// <summary>
	/// Logging service interface.
	/// </summary>
	public interface ISGLogging
	{
		void Log(string message);
		void Log(object obj);
		void Log(LogLevel level, string message);
		void Log(LogLevel level, object obj);
		void LogWarning(string message);
		void LogWarning(object obj);
		void LogWarning(LogLevel level, string message);
		void LogWarning(LogLevel level, object obj);
		void LogError(string message);
		void LogError(object obj);
		void LogError(LogLevel level, string message);
		void LogError(LogLevel level, object obj);
		void LogException(Exception ex);
		void LogException(LogLevel level, Exception ex);
	}
}
