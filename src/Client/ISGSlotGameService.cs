/*
 * Slot game service that exposes the slot interface, the slot asset version string, and whether a
 * slot is currently being played.
 */
using Newtonsoft.Json;

using System;
 
using RENNOTIA.Foundation.Slot;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
	public interface ISGSlotGameService : IDisposable, ISGLogging, ISGMonoBehaviourService, ISGService, ISGMonoBehaviour, ISGJsonReference
	{
		ISGSlotGameInterface Interface { get; }
		string SlotAssetVersion { get; }
		bool IsPlayingSlot { get; }
	}
}
