// Stand-in for the Kontagent analytics plugin: no analytics server here; keeps the session and the events in memory.
using System.Collections.Generic;
using UnityEngine;

public static class KontagentBinding {
    public static bool DebugEnabled { get; private set; }
    public static string ApiKey { get; private set; }
    public static string SenderId { get; private set; }
    public static bool TestMode { get; private set; }
    public static bool SessionStarted { get; private set; }
    /// <summary>Events reported while a session was open, oldest first.</summary>
    public static readonly List<KeyValuePair<string, Dictionary<string, string>>> Events = new List<KeyValuePair<string, Dictionary<string, string>>>();

    public static void enableDebug() {
        DebugEnabled = true;
    }

    public static void disableDebug() {
        DebugEnabled = false;
    }

    public static void startSession(string apiKey, bool testMode, string senderId, bool flag) {
        ApiKey = apiKey;
        TestMode = testMode;
        SenderId = senderId;
        SessionStarted = true;
        Debug.Log("Kontagent: session started for " + senderId + (testMode ? " (test mode)" : ""));
    }

    /// <summary>
    /// This stub ignores the extra fields and records nothing, whereas the real plugin sends the
    /// device information to its analytics server.
    /// </summary>
    public static void sendDeviceInformation(Dictionary<string, string> extra) {
        Debug.Log("Kontagent: device information");
    }

    public static void stopSession() {
        SessionStarted = false;
        Debug.Log("Kontagent: session stopped");
    }

    public static void customEvent(string name, Dictionary<string, string> data) {
        if (!SessionStarted) {
            Debug.LogWarning("Kontagent: event " + name + " dropped, no session");
            return;
        }
        Events.Add(new KeyValuePair<string, Dictionary<string, string>>(name, data));
        if (DebugEnabled)
            Debug.Log("Kontagent: event " + name);
    }
}
