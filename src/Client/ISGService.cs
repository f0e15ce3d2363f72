/*
 * Base service contract with a back-reference to its client provider, typed receiver subscription
 * and object broadcast.
 */
using UnityEngine;
using Newtonsoft.Json;
using System;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
	public interface ISGService : IDisposable, ISGLogging, ISGJsonReference
	{
		ISGClient Provider { get; }

		/// <summary>
		/// priority defaults to uint.MaxValue, which is 4294967295, when omitted.
		/// </summary>
		void Add<T>(UnityAction<T> receiver, uint priority = uint.MaxValue);
		bool Broadcast(object args);
		void Cancel(object args);
		void Remove<T>(UnityAction<T> receiver);
	}
}
