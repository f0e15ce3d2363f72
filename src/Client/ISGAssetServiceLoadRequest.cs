/*
 * Async request that holds asset items: Add appends one item, and Items enumerates those added.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

namespace RENNOTIA.Client
{
	public interface ISGAssetServiceLoadRequest : ISGAsyncRequest
	{
		IEnumerable<ISGAssetServiceLoadRequestItem> Items { get; }
		void Add(ISGAssetServiceLoadRequestItem item);
	}
}
