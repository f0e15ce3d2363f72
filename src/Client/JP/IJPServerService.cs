/*
 * Sends server requests either fire-and-forget with Send or as a coroutine with DoSend. Both take
 * an optional header dictionary and optional success, progress and error callbacks, all null by
 * default. The success callback receives the response as the generic type, which must be a class
 * implementing ISGServerResponse.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Events;
using RENNOTIA;
using RENNOTIA.Foundation;
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP
{
	public interface IJPServerService : 
	                                    IDisposable,
										ISGLogging,
										ISGServerService,
										ISGMonoBehaviourService,
										ISGService,
										ISGMonoBehaviour,
                                        ISGJsonReference
    {
		void Send<U>(ISGServerRequest request, Dictionary<string, string> header = null, UnityAction<U> onSuccess = null, UnityAction<float> onProgress = null, UnityAction<Exception> onError = null) where U : class, ISGServerResponse;
		/// <summary>
		/// Progress arrives as a float, and the coroutine runs only when started or yielded.
		/// </summary>
		IEnumerator DoSend<T>(ISGServerRequest request, Dictionary<string, string> header = null, UnityAction<T> onSuccess = null, UnityAction<float> onProgress = null, UnityAction<Exception> onError = null) where T : class, ISGServerResponse;
	}
}
