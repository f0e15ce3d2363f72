// Stand-in for the Adjust SDK: no attribution server here; keeps the config and records tracked events in memory.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace com.adjust.sdk {
    public enum AdjustEnvironment { Sandbox, Production }

    public enum AdjustLogLevel { Info }

    public class AdjustConfig {
        public readonly string AppToken;
        public readonly AdjustEnvironment Environment;
        public AdjustLogLevel LogLevel { get; private set; }
        public bool EventBufferingEnabled { get; private set; }
        public string SdkPrefix { get; private set; }
        public string SceneName { get; private set; }
        private Action<AdjustAttribution> m_attributionChanged;

        public AdjustConfig(string appToken, AdjustEnvironment environment) {
            AppToken = appToken;
            Environment = environment;
        }

        public void setLogLevel(AdjustLogLevel logLevel) { LogLevel = logLevel; }

        public void setEventBufferingEnabled(bool enabled) { EventBufferingEnabled = enabled; }

        public void setSdkPrefix(string prefix) { SdkPrefix = prefix; }

        /// <summary>
        /// The delegate and scene name are only stored; unlike the real SDK, which calls the
        /// delegate when attribution arrives, this stub never calls it itself.
        /// </summary>
        public void setAttributionChangedDelegate(Action<AdjustAttribution> callback, string sceneName) {
            m_attributionChanged = callback;
            SceneName = sceneName;
        }

        public Action<AdjustAttribution> getAttributionChangedDelegate() { return m_attributionChanged; }
    }

    public class AdjustEvent {
        public readonly string eventToken;
        public double? Revenue { get; private set; }
        public string Currency { get; private set; }

        public AdjustEvent(string eventToken) { this.eventToken = eventToken; }

        public void setRevenue(double amount, string currency) {
            Revenue = amount;
            Currency = currency;
        }
    }

    /// <summary>Attribution read from a JSON object whose keys are the field names; absent keys stay null.</summary>
    public class AdjustAttribution {
        public string trackerName, trackerToken, network, campaign, adgroup, creative;

        public AdjustAttribution(string json) {
            if (string.IsNullOrEmpty(json)) return;
            using (JsonDocument doc = JsonDocument.Parse(json)) {
                JsonElement root = doc.RootElement;
                trackerName = Read(root, "trackerName");
                trackerToken = Read(root, "trackerToken");
                network = Read(root, "network");
                campaign = Read(root, "campaign");
                adgroup = Read(root, "adgroup");
                creative = Read(root, "creative");
            }
        }

        static string Read(JsonElement root, string key) {
            JsonElement value;
            return root.TryGetProperty(key, out value) && value.ValueKind == JsonValueKind.String ? value.GetString() : null;
        }
    }

    public interface IAdjust {
        void start(AdjustConfig config);
        void trackEvent(AdjustEvent adjustEvent);
        bool isEnabled();
        void setEnabled(bool enabled);
        void setOfflineMode(bool offline);
        void onPause();
        void onResume();
    }

    /// <summary>Records every event tracked while enabled in <see cref="TrackedEvents"/>.</summary>
    public class AdjustAndroid : IAdjust {
        public static readonly List<AdjustEvent> TrackedEvents = new List<AdjustEvent>();
        public AdjustConfig Config { get; private set; }
        public bool Offline { get; private set; }
        public bool Paused { get; private set; }
        private bool m_enabled;

        public void start(AdjustConfig config) {
            Config = config;
            m_enabled = true;
            Debug.Log("Adjust: started " + config.AppToken + " (" + config.Environment + ")");
        }

        public void trackEvent(AdjustEvent adjustEvent) {
            if (!m_enabled) {
                Debug.Log("Adjust: disabled, event " + adjustEvent.eventToken + " dropped");
                return;
            }
            TrackedEvents.Add(adjustEvent);
            Debug.Log("Adjust: event " + adjustEvent.eventToken + (adjustEvent.Revenue.HasValue ? " revenue " + adjustEvent.Revenue + " " + adjustEvent.Currency : ""));
        }

        public bool isEnabled() { return m_enabled; }

        public void setEnabled(bool enabled) { m_enabled = enabled; }

        /// <summary>
        /// Only the flag is kept here: trackEvent ignores it and records events at once, whereas
        /// the real SDK holds events while offline and sends them later.
        /// </summary>
        public void setOfflineMode(bool offline) { Offline = offline; }

        public void onPause() { Paused = true; }

        public void onResume() { Paused = false; }
    }
}
