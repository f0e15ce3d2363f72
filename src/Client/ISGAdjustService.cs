/*
 * Wraps the Adjust SDK. It is started from an AdjustConfig, tracks events by a raw token string or
 * an SGAdjustToken, and records revenue as a double against a token.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;
using com.adjust.sdk;

namespace RENNOTIA.Client
{
	public interface ISGAdjustService : IDisposable, ISGLogging, ISGService, ISGJsonReference
	{
		bool Enabled { get; set; }
		/// <summary>
		/// Offline is write-only, so its current value can't be read back through this interface.
		/// </summary>
		bool Offline { set; }
		void StartWitConfig(AdjustConfig adjustConfig);
		void TrackEvent(string token);
		void TrackEvent(SGAdjustToken token);
		void TrackRevenue(SGAdjustToken eventToken, double revenue);
		void GetNativeMessage(string sAttributionData);
	}
}
