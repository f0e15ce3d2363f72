/*
 * Loads analytics API keys per environment and platform from JSON and runs a Kontagent analytics
 * session. InitializeAnalyticsService looks up the key, sets debug mode, starts the session and
 * opens the state, which subscribes ReportEvent to ISGAnalyticsEvent messages on the provider.
 * KillAnalyticsService closes the state, which unsubscribes it, and stops the session. Events
 * raised while the state is closed are logged and dropped.
 */
using UnityEngine;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RENNOTIA.Client {
	[JsonObject(Newtonsoft.Json.MemberSerialization.OptIn)]
	public class SGAnalyticsKeystore {
		[JsonProperty ("ProductionKeys", Order = 0)] protected Dictionary<SGLegacyPlatform, string> ProductionKeys { get; set; }
		[JsonProperty ("TestKeys", Order = 1)] protected Dictionary<SGLegacyPlatform, string> TestKeys { get; set; }
		[JsonProperty ("DevelopmentKeys", Order = 2)] protected Dictionary<SGLegacyPlatform, string> DevelopmentKeys { get; set; }

		public virtual string AnalyticsApiKey(SGEnvironment environment, SGLegacyPlatform platform) {
			var keys = TargetEnvironment (environment);
			// A platform missing from the chosen dictionary raises SGException instead of
			// returning an empty key.
			if (!keys.ContainsKey (platform))
				throw new SGException (".:Analytics:. Platform Keys for " + environment.ToString () + " are not configured properly.  Check your configuration file.");

			return keys[platform];
		}

		/// <summary>
		/// Production uses ProductionKeys, Staging uses TestKeys, and every other environment falls
		/// back to DevelopmentKeys.
		/// </summary>
		protected Dictionary<SGLegacyPlatform, string> TargetEnvironment (SGEnvironment environment) {
			if (environment == SGEnvironment.Production)
				return ProductionKeys;
			else if (environment == SGEnvironment.Staging)
				return TestKeys;
			
			return DevelopmentKeys;
		}
	}

	[JsonObject(Newtonsoft.Json.MemberSerialization.OptIn)]
	public class SGAnalyticsService : SGService, ISGAnalyticsService {
		protected enum SessionState { open, closed };

		[JsonProperty ("KeyStore", Order = 0)] protected SGAnalyticsKeystore KeyStore { get; set; }
		[JsonProperty ("EnableDebug", Order = 1)] protected bool EnableDebug { get; set; }
		[JsonProperty ("TestMode", Order = 2)] protected bool TestMode { get; set; }
		protected SessionState currentState { get; set; }

		public virtual void InitializeAnalyticsService (int playerId) {
			InitializeAnalyticsService(playerId.ToString ());
		}

		public virtual void InitializeAnalyticsService (string playerId)
		{
			string apiKey = GetApiKey (Client.Environment, Client.Device.LegacyPlatform);
			Log("Starting Analytics Service");
			// Test mode and debug logging can only be on outside Production; in Production both
			// settings are ignored.
			bool testMode = Client.Environment != SGEnvironment.Production && TestMode;
			bool enableDebug = Client.Environment != SGEnvironment.Production && EnableDebug;
			
			// Turn Debug on / off depending on environment.
			if (enableDebug) {
				KontagentBinding.enableDebug();
			} else {
				KontagentBinding.disableDebug();
			}

			// Start a session with the Kontagent.
			KontagentBinding.startSession(apiKey, testMode, playerId, false);
			KontagentBinding.sendDeviceInformation(null);

			// Update the state and add listeners for events.
			EnterState (SessionState.open);
		}

		/// <summary>
		/// Pausing ends the session and resuming starts a new one, so the player id must be
		/// supplied again.
		/// </summary>
		public virtual void PauseAnalyticsService (bool pause, int playerId) {
			if (pause) KillAnalyticsService();
			else InitializeAnalyticsService (playerId);
		}
		
		public void KillAnalyticsService () {
			Log("Ending Analytics Service.");
			
			// Closing the state first unsubscribes ReportEvent before the session stops.
			EnterState (SessionState.closed);
			KontagentBinding.stopSession();
		}

		public override void StartService() {
			base.StartService ();
			// The service starts closed, so events raised before InitializeAnalyticsService are
			// dropped.
			currentState = SessionState.closed;
		}

		protected virtual void ReportEvent (ISGAnalyticsEvent evt) {
			if (currentState == SessionState.closed) {
				Log (".:Analytics:. Attempting to report " + evt.EventName + " while the session is closed.");
				return;
			}

			Dictionary<string, string> data = evt.BuildDictionary();
			Log(".:ANALYTICS:. " + evt.ToString());

			KontagentBinding.customEvent(evt.EventName, data);
		}

		protected virtual string GetApiKey(SGEnvironment env, SGLegacyPlatform platform) {
			return KeyStore.AnalyticsApiKey (env, platform);
		}

		protected void LogEvent(string eventName, Dictionary<string, string> data) {
			Log(".:ANALYTICS:. Key: " + Client.Device.LegacyPlatform.ToString() + " Event: " + eventName + "\nData: " + JsonConvert.SerializeObject(data));
		}

		protected virtual void EnterState(SessionState newState) {
			Log ("Setting State - CurrentState: " + currentState.ToString () + ", New State: " + newState.ToString ());
			// Acting only on a change means initializing an open session again does not add the
			// handler a second time, and closing twice does not remove it twice.
			if (newState != currentState) {
				currentState = newState;
				if (currentState == SessionState.open) AddListeners ();
				else if (currentState == SessionState.closed) RemoveListeners ();
			}
		}

		protected virtual void AddListeners () {
			Provider.Add<ISGAnalyticsEvent> (ReportEvent);
		}

		protected virtual void RemoveListeners () {
			Provider.Remove<ISGAnalyticsEvent>(ReportEvent);
		}
	}
}
