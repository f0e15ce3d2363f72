// Stand-in for the Crittercism crash-reporting plugin: no report server here; keeps the user, metadata, breadcrumbs and transactions, and records each report (and logs it) unless opted out.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Crittercism {
    static readonly Dictionary<string, int> s_transactions = new Dictionary<string, int>();
    public static string AppId { get; private set; }
    public static string Username { get; private set; }
    public static readonly Dictionary<string, string> Metadata = new Dictionary<string, string>();
    public static readonly List<string> Breadcrumbs = new List<string>();
    /// <summary>Reports sent, oldest first.</summary>
    public static readonly List<string> Reports = new List<string>();
    static bool s_optOut;

    /// <summary>
    /// Here Init only records a "started" report; unlike the real plugin, it installs no crash
    /// handler, so unhandled exceptions reach no report.
    /// </summary>
    public static void Init(string appId) {
        AppId = appId;
        Report("started");
    }

    public static void SetUsername(string username) { Username = username; }

    public static void SetMetadata(string[] keys, string[] values) {
        for (int i = 0; i < keys.Length; i++) Metadata[keys[i]] = values[i];
    }

    public static void SetOptOut(bool optOut) { s_optOut = optOut; }

    public static bool GetOptOut() { return s_optOut; }

    public static void LeaveBreadcrumb(string breadcrumb) { Breadcrumbs.Add(breadcrumb); }

    public static void LogHandledException(Exception e) {
        Report("handled exception: " + e + " | breadcrumbs: " + string.Join(" > ", Breadcrumbs));
    }

    public static void BeginTransaction(string name) {
        s_transactions[name] = 0;
        Report("begin " + name);
    }

    public static void EndTransaction(string name) {
        Report("end " + name + " value " + GetTransactionValue(name));
        s_transactions.Remove(name);
    }

    public static void FailTransaction(string name) {
        Report("fail " + name + " value " + GetTransactionValue(name));
        s_transactions.Remove(name);
    }

    public static void SetTransactionValue(string name, int value) { s_transactions[name] = value; }

    public static int GetTransactionValue(string name) {
        int value;
        return s_transactions.TryGetValue(name, out value) ? value : 0;
    }

    static void Report(string message) {
        if (s_optOut) return;
        Reports.Add(message);
        Debug.Log("Crittercism " + AppId + " (" + (Username ?? "?") + "): " + message);
    }
}
