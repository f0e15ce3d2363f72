/*
 * The Send overloads differ only in which WWW property becomes the result, and each hands Begin a
 * selector for it. Begin makes the WWW, starts Run as a coroutine on this MonoBehaviour and
 * returns the Transfer as the handle. Run polls once a frame and reports progress. It then turns a
 * WWW error, or an exception from the selector, into an SGException carrying the url. It disposes
 * the WWW and calls onError, or else reports progress 1 and calls onSuccess.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
	/// <summary>
	/// Transfers over UnityEngine.WWW, each as a coroutine of this service: a GET, or a POST when
	/// post data is given. Disposing the returned object aborts the transfer, and then none of
	/// its callbacks runs.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class SGWWWService : SGMonoBehaviourService, ISGWWWService
	{
		private class Transfer : IDisposable
		{
			public WWW Www;
			/// <summary>
			/// Run checks this between frames, so a Dispose call made while Run waits ends it at
			/// its next step.
			/// </summary>
			public bool Aborted;

			public void Dispose() {
				Aborted = true;
				Www.Dispose();
			}
		}

		public IDisposable Send(string url, byte[] post = null, Dictionary<string, string> header = null,
			UnityAction<string> onSuccess = null, UnityAction<float> onProgress = null, UnityAction<Exception> onError = null) {
			return Begin(url, post, header, www => www.text, onSuccess, onProgress, onError);
		}

		public IDisposable Send(string url, byte[] post = null, Dictionary<string, string> header = null,
			UnityAction<byte[]> onSuccess = null, UnityAction<float> onProgress = null, UnityAction<Exception> onError = null) {
			return Begin(url, post, header, www => www.bytes, onSuccess, onProgress, onError);
		}

		public IDisposable Send(string url, byte[] post = null, Dictionary<string, string> header = null,
			UnityAction<Texture2D> onSuccess = null, UnityAction<float> onProgress = null, UnityAction<Exception> onError = null) {
			return Begin(url, post, header, www => www.texture, onSuccess, onProgress, onError);
		}

		public IDisposable Send(string url, byte[] post = null, Dictionary<string, string> header = null,
			UnityAction<AudioClip> onSuccess = null, UnityAction<float> onProgress = null, UnityAction<Exception> onError = null) {
			return Begin(url, post, header, www => www.audioClip, onSuccess, onProgress, onError);
		}

		public IDisposable Send(string url, byte[] post = null, Dictionary<string, string> header = null,
			UnityAction<AssetBundle> onSuccess = null, UnityAction<float> onProgress = null, UnityAction<Exception> onError = null) {
			return Begin(url, post, header, www => www.assetBundle, onSuccess, onProgress, onError);
		}

		private IDisposable Begin<T>(string url, byte[] post, Dictionary<string, string> header, Func<WWW, T> result,
			UnityAction<T> onSuccess, UnityAction<float> onProgress, UnityAction<Exception> onError) {
			// With neither post data nor headers the WWW is a GET. If either one is given, the
			// three-argument constructor is used.
			var transfer = new Transfer { Www = post == null && header == null ? new WWW(url) : new WWW(url, post, header) };
			StartCoroutine(Run(transfer, url, result, onSuccess, onProgress, onError));
			return transfer;
		}

		private IEnumerator Run<T>(Transfer transfer, string url, Func<WWW, T> result,
			UnityAction<T> onSuccess, UnityAction<float> onProgress, UnityAction<Exception> onError) {
			var www = transfer.Www;
			while (!transfer.Aborted && !www.isDone) {
				if (onProgress != null)
					onProgress(www.progress);
				yield return null;
			}
			if (transfer.Aborted)
				yield break;

			Exception error = null;
			T value = default(T);
			// The selector runs only when the WWW reports no error text.
			if (!string.IsNullOrEmpty(www.error))
				error = new SGException(url + ": " + www.error);
			else
				try {
					// Reading a texture, audio clip or asset bundle can throw when the data is not
					// of that kind. The exception is caught and wrapped with the url.
					value = result(www);
				} catch (Exception e) {
					error = new SGException(url + ": " + e.Message, e);
				}
			// The result has already been read, and the WWW is released before any callback runs,
			// even if that callback throws.
			transfer.Dispose();

			if (error != null) {
				if (onError != null)
					onError(error);
			} else {
				// The final 1 is reported only on success.
				if (onProgress != null)
					onProgress(1f);
				if (onSuccess != null)
					onSuccess(value);
			}
		}
	}
}
