/*
 * Registry of providable services: register by type, test for and fetch by type, unregister, and
 * draw a debug GUI across services.
 */
using System;
using System.Collections.Generic;

namespace RENNOTIA.Client
{
	public interface ISGServiceProvider: IDisposable
	{
		IEnumerable<ISGService> Services { get; }

		/// <summary>
		/// Only Register requires T to be a class; the other three accept any ISGProvidableService
		/// type.
		/// </summary>
		T Register<T>() where T : class, ISGProvidableService;
		bool Provides<T>() where T : ISGProvidableService;
		T Get<T>() where T : ISGProvidableService;
		void Unregister<T>() where T : ISGProvidableService;
		void OnServiceDebugGUI();
	}
}
