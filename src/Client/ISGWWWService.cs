/*
 * Web request service whose Send overloads post optional bytes and headers to a URL. Depending on
 * the overload, the response comes back as a string, raw bytes, a Texture2D, an AudioClip or an
 * AssetBundle, alongside optional progress and error callbacks. Each overload returns an
 * IDisposable handle.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;

namespace RENNOTIA.Client
{
	/// <summary>
	/// The overloads differ only in the type of onSuccess, so a call must give a typed onSuccess.
	/// Send(url) alone, a null onSuccess, or an untyped lambda whose body fits several types is
	/// ambiguous and won't compile. Passing a UnityAction&lt;string&gt; variable picks the string
	/// overload.
	/// </summary>
	public interface ISGWWWService : IDisposable, ISGLogging, ISGMonoBehaviourService, ISGService, ISGMonoBehaviour, ISGJsonReference
	{
		// Sending string data
		IDisposable Send(
			string url, 
			byte[] post = null, Dictionary<string, string> header = null,
			UnityAction<string> onSuccess = null, UnityAction<float> onProgress = null,
			UnityAction<Exception> onError = null);
		
		// Sending byte data
		IDisposable Send(
			string url, 
			byte[] post = null, Dictionary<string, string> header = null,
			UnityAction<byte[]> onSuccess = null, UnityAction<float> onProgress = null,
			UnityAction<Exception> onError = null);

		// Sending texture2D data
		IDisposable Send(
			string url, 
			byte[] post = null, Dictionary<string, string> header = null,
			UnityAction<Texture2D> onSuccess = null, UnityAction<float> onProgress = null,
			UnityAction<Exception> onError = null);

		// Sending audio clip data
		IDisposable Send(
			string url, 
			byte[] post = null, Dictionary<string, string> header = null,
			UnityAction<AudioClip> onSuccess = null, UnityAction<float> onProgress = null,
			UnityAction<Exception> onError = null);

		// Sending asset bundle data
		IDisposable Send(
			string url, 
			byte[] post = null, Dictionary<string, string> header = null,
			UnityAction<AssetBundle> onSuccess = null, UnityAction<float> onProgress = null,
			UnityAction<Exception> onError = null);
	}
}
