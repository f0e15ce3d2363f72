using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
	/// <summary>
	/// Sends server requests one at a time, in the order queued. A request's serialized fields go
	/// as a JSON body (its PostData under "post_data") to the configured "url" plus its end point,
	/// where each {name} is filled from the field of that name. The reply is parsed into the
	/// request's ResponseType and broadcast through the client before the request completes. A
	/// reply whose status is not ok raises SGServerErrorException; no reply within the request's
	/// Timeout, on every one of its Retries attempts, raises SGServerTimeoutException.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class SGServerService : SGMonoBehaviourService, ISGServerService
	{
		[JsonProperty("url")] private string url = "http://127.0.0.1:8085";

		private readonly Queue<ISGServerRequest> queue = new Queue<ISGServerRequest>();
		private readonly Dictionary<Type, ISGRecord> records = new Dictionary<Type, ISGRecord>();
		private bool processing;

		public string Url {
			get { return url; }
			set { url = value; }
		}

		/// <summary>
		/// The requests waiting and, first, the one in flight, which leaves before HandleRequestComplete.
		/// </summary>
		protected Queue<ISGServerRequest> Queue {
			get { return queue; }
		}

		#region Requests

		/// <summary>
		/// Requests broadcast through the client (such as a start-up controller's list) are sent too.
		/// </summary>
		public override void StartService() {
			base.StartService();
			Add<ISGServerRequest>(HandleServerRequest);
		}

		protected void HandleServerRequest(ISGServerRequest request) {
			Queue.Enqueue(request);
			if (!processing) {
				processing = true;
				StartCoroutine(ProcessQueue());
			}
		}

		protected virtual void HandleRequestStarted(ISGServerRequest request) {
		}

		protected virtual void HandleRequestComplete(ISGServerRequest request) {
		}

		private IEnumerator ProcessQueue() {
			while (Queue.Count > 0) {
				var request = Queue.Peek();
				Exception error = null;
				HandleRequestStarted(request);
				request.OnStarted.Invoke();
				yield return Send(request, e => error = e);
				Queue.Dequeue();
				HandleRequestComplete(request);
				// A listener that throws is logged, so the requests queued after it still run.
				try {
					if (error == null)
						Broadcast(request.Response);
				} catch (Exception e) {
					LogException(e);
				}
				try {
					if (error == null)
						request.OnComplete.Invoke();
					else
						request.OnException.Invoke(error);
				} catch (Exception e) {
					LogException(e);
				}
			}
			processing = false;
		}

		private IEnumerator Send(ISGServerRequest request, UnityAction<Exception> fail) {
			string address = null;
			byte[] body = null;
			try {
				body = BuildBody(request, out address);
			} catch (Exception e) {
				fail(e);
			}
			if (body == null)
				yield break;

			var header = new Dictionary<string, string> { { "Content-Type", "application/json" } };
			if (request.Header != null)
				foreach (var pair in request.Header)
					header[pair.Key] = pair.Value;

			// The timeout is wall-clock time: the reply arrives in real time, whatever the frame rate.
			string reply = null, failure = "no attempt";
			for (int attempt = 0; attempt < Math.Max(1, request.Retries) && reply == null; attempt++) {
				using (var www = new WWW(address, body, header)) {
					var deadline = DateTime.UtcNow.AddSeconds(request.Timeout);
					while (!www.isDone && DateTime.UtcNow < deadline) {
						request.OnProgress.Invoke(www.progress);
						yield return null;
					}
					if (!www.isDone)
						failure = "timed out after " + request.Timeout + " s";
					else if (!string.IsNullOrEmpty(www.error))
						failure = www.error;
					else
						reply = www.text;
				}
			}
			if (reply == null) {
				fail(new SGServerTimeoutException(request.EndPoint, failure));
				yield break;
			}

			try {
				request.Response = (ISGServerResponse)Client.Serializer.Deserialize(reply, request.ResponseType);
				if (!request.Response.IsOk)
					fail(new SGServerErrorException(request.EndPoint, Client.Serializer.Deserialize<SGServerErrorResponse>(reply)));
			} catch (Exception e) {
				fail(new SGException("Unreadable reply from " + request.EndPoint, e));
			}
		}

		/// <summary>
		/// The request's fields as a JSON body; address is the url with the end point's {name} parts filled in.
		/// </summary>
		private byte[] BuildBody(ISGServerRequest request, out string address) {
			var fields = JObject.Parse(Client.Serializer.Serialize(request));
			if (request.PostData != null)
				fields["post_data"] = JToken.Parse(Client.Serializer.Serialize(request.PostData));
			address = url.TrimEnd('/') + Regex.Replace(request.EndPoint, @"\{(\w+)\}",
				m => Uri.EscapeDataString((string)fields[m.Groups[1].Value] ?? string.Empty));
			return Encoding.UTF8.GetBytes(fields.ToString(Formatting.None));
		}

		#endregion Requests

		#region Records

		public T AddRecord<T>(T record = null) where T : class, ISGRecord {
			records[typeof(T)] = record ?? (T)Activator.CreateInstance(typeof(T), true);
			return (T)records[typeof(T)];
		}

		public bool HasRecord<T>() where T : class, ISGRecord {
			return records.ContainsKey(typeof(T));
		}

		public T GetRecord<T>() where T : class, ISGRecord {
			ISGRecord record;
			return records.TryGetValue(typeof(T), out record) ? (T)record : null;
		}

		public object RemoveRecord<T>() where T : class, ISGRecord {
			ISGRecord record;
			records.Remove(typeof(T), out record);
			return record;
		}

		#endregion Records
	}
}
