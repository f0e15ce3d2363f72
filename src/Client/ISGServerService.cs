/*
 * Server service that holds records selected only by their type parameter, so one record per type
 * T is addressable.
 */
using UnityEngine;
using Newtonsoft.Json;
using System;

namespace RENNOTIA.Client
{
    /// <summary>
    /// Server service interface.
    /// </summary>
	public interface ISGServerService : IDisposable, ISGLogging, ISGMonoBehaviourService, ISGService, ISGMonoBehaviour, ISGJsonReference
	{
		/// <summary>
		/// record defaults to null, which is allowed because T is constrained to a class.
		/// </summary>
		T AddRecord<T>(T record = null) where T : class, ISGRecord;
		bool HasRecord<T>() where T : class, ISGRecord;
		T GetRecord<T>() where T : class, ISGRecord;
		/// <summary>
		/// RemoveRecord returns object, not T, so callers must cast the result.
		/// </summary>
		object RemoveRecord<T>() where T : class, ISGRecord;
	}
}
