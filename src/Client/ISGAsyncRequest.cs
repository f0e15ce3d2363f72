/*
 * Base contract for asynchronous requests. It exposes progress, the exception and a done flag, an
 * integer Weight, a UnityEvent for each stage, and Reset.
 */
using UnityEngine.Events;
using System;

namespace RENNOTIA.Client
{
	public interface ISGAsyncRequest
	{
		float Progress { get; }
		Exception Exception { get; }
		bool IsDone { get; }
		int Weight { get; }

		UnityEvent OnStarted { get; }
		UnityEvent<float> OnProgress { get; }
		UnityEvent OnComplete { get; }
		UnityEvent<Exception> OnException { get; }
		
		void Reset();
	}
}
