/*
 * Extends the shared Adjust service with settings chosen per client environment, and tracks a
 * seven-day-return event when the Adjust SDK record changes. Initialize must run before
 * StartService, because Client is set in Initialize and StartService dereferences it. OnDestroy
 * and a config update both remove the record listener.
 */
using System;
using Newtonsoft.Json;
using RENNOTIA.Client;
using RENNOTIA.Foundation;
using UnityEngine;

namespace RENNOTIA.Client.JP {
	public class JPAdjustService : SGAdjustService {
		public JPAdjustService() {
		}

		private IJPClient Client { get; set; }

		/// <summary>
		/// The lookup runs on every read, using the current environment, so reading this while
		/// Client is null throws.
		/// </summary>
		protected override SGAdjustServiceSettings Settings { get { return SettingsLookup.LookupValue(Client.Environment); } }
		[JsonProperty("Settings")]
		private JPAdjustServiceSettingsLookup SettingsLookup { get; set; }

		public override void Initialize( ISGClient provider) {
			base.Initialize(provider);
			// The as cast leaves Client null when the provider is not an IJPClient.
			Client = provider as IJPClient;
		}

		public override void StartService() {
			base.StartService();
			Client.Records.AdjustSdk.OnChanged.AddListener(OnSevenDayReturnRecordUpdated);
			// trackingID starts as the Android tag; SetAppleAdvertisingID can later overwrite it.
			Client.Records.AdjustSdk.Value.trackingID = Device.GetAndroidSUTag();
			Device.GetAdvertisingID(gameObject.name);
		}

		protected override void OnDestroy() {
			base.OnDestroy();
			RemoveListeners();
		}

		private void RemoveListeners() {
			if (Client != null) {
				Client.Records.AdjustSdk.OnChanged.RemoveListener(OnSevenDayReturnRecordUpdated);
			}
		}

		private void OnConfigUpdated(SGConfigUpdated configUpdated) {
			// Removing first keeps the handler from being registered twice.
			RemoveListeners();
			Client.Records.AdjustSdk.OnChanged.AddListener(OnSevenDayReturnRecordUpdated);
		}

		private void OnSevenDayReturnRecordUpdated(JPAdjustSdkFeature feature) {
			if (feature.SendSevenDayReturn) {
				TrackEvent(new JPAdjustTokenSevenDayReturn());
			}
		}

		private void SetAppleAdvertisingID(string value) {
			Debug.Log("Adjust Ad ID: " + value);
			Client.Records.AdjustSdk.Value.trackingID = value;
		}
	}
}
