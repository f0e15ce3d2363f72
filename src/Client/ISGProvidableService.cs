/*
 * Service that a provider can register. It keeps a settable reference count, has an Initialize
 * method that takes the owning ISGClient, and has a separate StartService call.
 */
using UnityEngine;

using System;
using Newtonsoft.Json;
using RENNOTIA.Foundation;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
	public interface ISGProvidableService : IDisposable, ISGLogging, ISGService, ISGJsonReference
	{
		int ReferenceCount { get; set; }

		void Initialize(ISGClient provider);
		void StartService();
	}
}
