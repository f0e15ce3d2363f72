/*
 * One asset in a load request: its name, load and unload flags, an instance count and an
 * instantiation event.
 */
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
	public interface ISGAssetServiceLoadRequestItem
	{
		string AssetName { get; }
		bool Load { get; }
		int InstantiateCount { get; }
		bool Unload { get; }
		UnityEvent<GameObject, int> OnInstantiated { get; }
	}
}
