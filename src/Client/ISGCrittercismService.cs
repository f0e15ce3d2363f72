/*
 * Crash-reporting contract covering handled exceptions, breadcrumbs, a user name, metadata and an
 * opt-out flag. It also offers named transactions that begin, end or fail and carry an integer
 * value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RENNOTIA.Client
{
	/// <summary>
	/// Crash reporting service interface.
	/// </summary>
	public interface ISGCrittercismService : IDisposable, ISGLogging, ISGService, ISGJsonReference
	{
		/// <summary>
		/// Username and MetaData are write-only; OptOut is the only setting here that can also be
		/// read back.
		/// </summary>
		string Username { set; }
		bool OptOut { get; set; }
		IDictionary<string, string> MetaData { set; }
		void LogHandledException(Exception e);
		void LeaveBreadcrumb(string breadcrumb);
		void BeginTransaction(string transactionName);
		void EndTransaction(string transactionName);
		void FailTransaction(string transactionName);
		void SetTransactionValue(string transactionName, int value);
		int GetTransactionValue(string transactionName);
	}
}
