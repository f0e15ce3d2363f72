/*
 * Wraps the Adjust SDK for the game client. StartService picks an app token from the device's
 * legacy platform. Unless the settings ask for a manual start, it builds an AdjustConfig and
 * passes it to StartWitConfig, which creates the SDK object, keeps the config's attribution
 * delegate and starts the session. The tracking, enable and offline calls check that the SDK
 * object exists and only log when it does not. Attribution strings arriving through
 * GetNativeMessage are parsed and handed to the kept delegate.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using com.adjust.sdk;

namespace RENNOTIA.Client {
	[JsonObject(MemberSerialization.OptIn)]
	public abstract class SGAdjustService : SGMonoBehaviourService, ISGAdjustService {
		private const string _SDK_PREFIX                = "unity4.0.1";
		private const string _SDK_ERROR_MESSAGE = "adjust: SDK not started. Start it manually using the 'appDidLaunch' method.";

		protected abstract SGAdjustServiceSettings Settings { get; }

		protected IAdjust AdjustSDK { get; private set;}
		private Action<AdjustAttribution> AttributionChangedDelegate { get; set; }
		protected SGAdjustService () { }

		/// <summary>
		/// Forwards pause and resume to the SDK; before the SDK is started it does nothing.
		/// </summary>
		protected virtual void OnApplicationPause(bool pauseStatus) {
			if (AdjustSDK == null) return;

			if (pauseStatus) {
				AdjustSDK.onPause();
			} else {
				AdjustSDK.onResume();
			}
		}

		public override void StartService ()
		{
			string appToken = string.Empty;
			// Kindle, both Android variants and the two iOS variants each map to a token; any
			// other platform leaves the token empty.
			switch(Client.Device.LegacyPlatform) {
			case SGLegacyPlatform.kindle:appToken = Settings.KindleAppToken;break;
			case SGLegacyPlatform.android:
			case SGLegacyPlatform.androidHD:appToken = Settings.AndroidAppToken;break;
			case SGLegacyPlatform.iOS:appToken = Settings.iOSSDAppToken;break;
			case SGLegacyPlatform.iOSHD:appToken = Settings.iOSHDAppToken;break; 
			}

			Log ("adjust: script awake. starting manually: " + Settings.StartManually + ". app token is:" + appToken);
			// With StartManually set, nothing is started here, and every SDK call stays a logged
			// no-op until StartWitConfig is called by other code.
			if (!Settings.StartManually) {

				AdjustConfig adjustConfig = new AdjustConfig (
					appToken,
					Settings.Environment);

				//enable/disable logs
                adjustConfig.setLogLevel(Settings.LogLevel);
                adjustConfig.setEventBufferingEnabled(Settings.EventBuffering);

				// attribution status
				if (Settings.PrintAttribution) {
					// Registers ResponseDelegate on the config so that StartWitConfig can pick it
					// up and RunAttributionChangedDelegate can call it.
					adjustConfig.setAttributionChangedDelegate (ResponseDelegate, "Adjust");
				}

				//start sdk session
				StartWitConfig (adjustConfig);
			}
		}

		protected virtual void TrackEvent(AdjustEvent adjustEvent)
		{
			if (AdjustSDK == null) {
				Log (_SDK_ERROR_MESSAGE);
				return;
			}

			if (adjustEvent == null) {
				Log("adjust: Missing event to track.");
				return;
			}

			Log("adjust: tracknig event " + adjustEvent.eventToken);
			AdjustSDK.trackEvent(adjustEvent);
		}

		// custom method to parse and log response
		// will print attribution parameters after every attribution change
		// for testing purposes
		protected virtual void ResponseDelegate(AdjustAttribution responseData)
		{
			Log("Attribution changed!");

			if (responseData.trackerName != null) {
				Log("trackerName " + responseData.trackerName);
			}

			if (responseData.trackerToken != null) {
				Log("trackerToken " + responseData.trackerToken);
			}

			if (responseData.network != null) {
				Log("network " + responseData.network);
			}

			if (responseData.campaign != null) {
				Log("campaign " + responseData.campaign);
			}

			if (responseData.adgroup != null) {
				Log("adgroup " + responseData.adgroup);
			}

			if (responseData.creative != null) {
				Log("creative " + responseData.creative);
			}
		}

		protected virtual void RunAttributionChangedDelegate(string stringAttributionData)
		{
			if (AdjustSDK == null) {
				Log (_SDK_ERROR_MESSAGE);
				return;
			}

			if (AttributionChangedDelegate == null) {
				Log("adjust: Attribution changed delegate was not set.");
				return;
			}

			// The AdjustAttribution constructor parses the raw attribution string before the
			// delegate sees it.
			AttributionChangedDelegate(new AdjustAttribution(stringAttributionData));
		}

		public bool Enabled {
			get { 
				if (AdjustSDK == null) {
					Log (_SDK_ERROR_MESSAGE);
					return false;
				}

				return AdjustSDK.isEnabled();
			}
			set {
				if (AdjustSDK == null) {
					Log (_SDK_ERROR_MESSAGE);
					return;
				}

				AdjustSDK.setEnabled(value);
			}
		}

		public bool Offline {
			set {
				if (AdjustSDK == null) {
					Log (_SDK_ERROR_MESSAGE);
					return;
				}

				AdjustSDK.setOfflineMode (value);
			}
		}

		public void StartWitConfig(AdjustConfig adjustConfig)
		{
			Log ("adjust: Starting configuration");
			// A second start is refused, so the config and attribution delegate from the first
			// start stay in effect.
			if (AdjustSDK != null) {
				Log("adjust: Error, SDK already started.");
				return;
			}

			if (adjustConfig == null) {
				Log("adjust: Missing config to start.");
				return;
			}

			Log ("adjust: Initiate android");
			AdjustSDK = new AdjustAndroid ();
			if (AdjustSDK == null) {
				Log("adjust: SDK can only be used in Android, iOS, Windows Phone 8 or Windows Store apps.");
				return;
			}

			adjustConfig.setSdkPrefix(_SDK_PREFIX);
			// The delegate is read from the config before start so that later native attribution
			// messages, routed through GetNativeMessage, can be dispatched without keeping the
			// config.
			AttributionChangedDelegate = adjustConfig.getAttributionChangedDelegate ();
			AdjustSDK.start(adjustConfig);
		}

		public void TrackRevenue (SGAdjustToken eventToken, double revenue)
		{
			AdjustEvent ade = new AdjustEvent(eventToken.GetToken(Client.Device.LegacyPlatform));
			// Revenue is always reported in USD; the event token is chosen by the device's legacy
			// platform, as in the token-only overload.
			ade.setRevenue (revenue, "USD");
			TrackEvent (ade);
		}

		public void TrackEvent (SGAdjustToken eventToken)
		{
			TrackEvent (new AdjustEvent (eventToken.GetToken(Client.Device.LegacyPlatform)));
		}

		public void TrackEvent (string eventToken)
		{
			TrackEvent (new AdjustEvent (eventToken));
		}

		public void GetNativeMessage (string sAttributionData)
		{
			RunAttributionChangedDelegate(sAttributionData);
		}
	}

	/// <summary>
	/// Settings read from JSON. With opt-in serialization only members marked JsonProperty are read
	/// or written, and the fields keep their initializers when a key is absent.
	/// </summary>
	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class SGAdjustServiceSettings {
		[JsonProperty("androidAppToken")] public string AndroidAppToken = "{Your App Token}";
		[JsonProperty("KindleAppToken")] public string KindleAppToken = "{Your App Token}";
		[JsonProperty("iOSSDAppToken")] public string iOSSDAppToken = "{Your App Token}";
		[JsonProperty("iOSHDAppToken")] public string iOSHDAppToken = "{Your App Token}";
		[JsonProperty("Enviorment")] public AdjustEnvironment Environment { get; set; } 
		[JsonProperty("logLevel")] public AdjustLogLevel LogLevel = AdjustLogLevel.Info;
		[JsonProperty("startManually")] public bool StartManually { get; set; }
		[JsonProperty("eventBuffering")] public bool EventBuffering { get; set; }
		[JsonProperty("PrintAttribution")] public bool PrintAttribution { get; set; }
	}

}
