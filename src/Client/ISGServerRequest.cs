/*
 * Server request contract that extends the async request with an endpoint, timeout, retry count,
 * headers, post data, expected response type and response.
 */
using UnityEngine.Events;
using RENNOTIA.Client;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Client
{
	public interface ISGServerRequest : ISGAsyncRequest
	{
		string EndPoint { get; }
		float Timeout { get; }
		int Retries { get; }
		Dictionary<string, string> Header { get;}
		object PostData { get; }
		Type ResponseType { get; set; }
		ISGServerResponse Response { get; set; }
		/// <summary>
		/// FakeJson is a Unity TextAsset, so its JSON can be assigned from a project asset.
		/// </summary>
		TextAsset FakeJson { get; set; }
    }
}
