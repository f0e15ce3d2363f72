// Stand-in for the Facebook SDK: init completes, but nobody can sign in here, so a login answers "cancelled" and every call that needs a signed-in user answers "not logged in".
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook {
    public delegate void FacebookDelegate(FBResult result);

    public enum HttpMethod { GET }

    public enum OGActionType { }

    /// <summary>Answer of a Facebook call: Text on success, Error when it failed.</summary>
    public class FBResult {
        public string Text { get; private set; }
        public string Error { get; private set; }
        public Texture2D Texture { get; private set; }

        public FBResult(string text, string error = null) {
            Text = text;
            Error = error;
        }
    }

    public static class FB {
        public const string NotLoggedIn = "not logged in";

        public static string AppId { get; private set; }
        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get { return false; } }
        public static string UserId { get { return string.Empty; } }
        public static string AccessToken { get { return string.Empty; } }

        public static void Init(string appId, Action onInitComplete, Action<bool> onHideUnity = null) {
            AppId = appId;
            IsInitialized = true;
            Debug.Log("FB: initialized app " + appId);
            if (onInitComplete != null) onInitComplete();
        }

        /// <summary>No one can sign in here: the callback answers {"cancelled":true} and IsLoggedIn stays false.</summary>
        public static void Login(string scope, FacebookDelegate callback = null) {
            Debug.Log("FB: login (" + scope + ") cancelled, no Facebook here");
            if (callback != null) callback(new FBResult("{\"cancelled\":true}"));
        }

        public static void Logout() {
            Debug.Log("FB: logout");
        }

        public static void API(string query, HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null) {
            NeedsLogin("API " + method + " " + query, callback);
        }

        public static void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData) {
            NeedsLogin("API " + method + " " + query, callback);
        }

        public static void AppRequest(string message, OGActionType? actionType, string objectId, string[] to, List<object> filters,
                                      string[] excludeIds, int? maxRecipients, string data, string title, FacebookDelegate callback) {
            NeedsLogin("AppRequest " + message, callback);
        }

        public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture,
                                string mediaSource, string actionName, string actionLink, string reference,
                                Dictionary<string, string[]> properties, FacebookDelegate callback) {
            NeedsLogin("Feed " + link, callback);
        }

        static void NeedsLogin(string call, FacebookDelegate callback) {
            Debug.Log("FB: " + call + ": " + NotLoggedIn);
            if (callback != null) callback(new FBResult(null, NotLoggedIn));
        }
    }
}
