// Stand-in for the Facebook SDK: init completes, but nobody can sign in here, so a login answers "cancelled" and every call that needs a signed-in user answers "not logged in",
// unless the setting FACEBOOK_STANDIN_USER (an environment variable: "<user id>[,<friend id>...]") or a test's own call (FB.SignInForTest) gives an identity.
// Signed in, the Graph API answers the user's permissions (the login's scope, granted), friends (those given), no invitable friends, no likes and blank pictures;
// the access token is the user id (the game server stand-in takes it as the Facebook id); app requests and feed posts are recorded and go to the friends chosen.
using System;
using System.Collections.Generic;
using System.Linq;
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

        public FBResult(string text, string error = null, Texture2D texture = null) {
            Text = text;
            Error = error;
            Texture = texture;
        }
    }

    public static class FB {
        public const string NotLoggedIn = "not logged in";
        static string s_user;
        static string[] s_friends = new string[0];
        static string s_scope = "";

        public static string AppId { get; private set; }
        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get; private set; }
        public static string UserId { get { return IsLoggedIn ? s_user : string.Empty; } }
        public static string AccessToken { get { return UserId; } }
        /// <summary>App requests ("message: to ids") and feed posts (links) sent while signed in, oldest first.</summary>
        public static readonly List<string> AppRequests = new List<string>(), Feeds = new List<string>();

        /// <summary>For tests only: the next logins sign in as this user, with these friends who play.</summary>
        public static void SignInForTest(string userId, params string[] friendIds) {
            s_user = userId;
            s_friends = friendIds;
        }

        public static void Init(string appId, Action onInitComplete, Action<bool> onHideUnity = null) {
            AppId = appId;
            IsInitialized = true;
            string[] setting = (Environment.GetEnvironmentVariable("FACEBOOK_STANDIN_USER") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (setting.Length > 0) SignInForTest(setting[0], setting.Skip(1).ToArray());
            Debug.Log("FB: initialized app " + appId);
            if (onInitComplete != null) onInitComplete();
        }

        /// <summary>With no identity given, the callback answers {"cancelled":true} and IsLoggedIn stays false.</summary>
        public static void Login(string scope, FacebookDelegate callback = null) {
            IsLoggedIn = !string.IsNullOrEmpty(s_user);
            s_scope = scope ?? "";
            Debug.Log("FB: login (" + scope + ") " + (IsLoggedIn ? "as " + s_user : "cancelled, no Facebook here"));
            if (callback != null) callback(new FBResult(IsLoggedIn ? "{\"user_id\":\"" + s_user + "\",\"access_token\":\"" + AccessToken + "\"}" : "{\"cancelled\":true}"));
        }

        public static void Logout() {
            IsLoggedIn = false;
            Debug.Log("FB: logout");
        }

        public static void API(string query, HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null) {
            if (!IsLoggedIn) NeedsLogin("API " + method + " " + query, callback);
            else if (callback != null) callback(Graph(query));
        }

        public static void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData) {
            API(query, method, callback, (Dictionary<string, string>)null);
        }

        static FBResult Graph(string query) {
            string path = query.Split('?')[0];
            if (path.EndsWith("/picture")) return new FBResult("", null, new Texture2D(1, 1));
            if (path.EndsWith("/permissions"))
                return new FBResult("{\"data\":[" + string.Join(",", s_scope.Split(',').Select(p => "{\"permission\":\"" + p.Trim() + "\",\"status\":\"granted\"}")) + "]}");
            if (path.EndsWith("/invitable_friends") || path.EndsWith("/likes")) return new FBResult("{\"data\":[]}");
            if (path.EndsWith("/friends")) return new FBResult("{\"data\":[" + string.Join(",", s_friends.Select(f => "{\"id\":\"" + f + "\",\"name\":\"Friend " + f + "\"}")) + "]}");
            return new FBResult(null, "unknown query " + query);
        }

        /// <summary>Goes to the ids given, else to every friend not excluded (the user picks them all).</summary>
        public static void AppRequest(string message, OGActionType? actionType, string objectId, string[] to, List<object> filters,
                                      string[] excludeIds, int? maxRecipients, string data, string title, FacebookDelegate callback) {
            if (!IsLoggedIn) { NeedsLogin("AppRequest " + message, callback); return; }
            string[] ids = to ?? s_friends.Except(excludeIds ?? new string[0]).ToArray();
            AppRequests.Add(message + ": " + string.Join(",", ids));
            if (callback != null)
                callback(new FBResult(ids.Length == 0 ? "{\"cancelled\":true}" : "{\"request\":\"" + AppRequests.Count + "\",\"to\":[" + string.Join(",", ids.Select(i => "\"" + i + "\"")) + "]}"));
        }

        public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture,
                                string mediaSource, string actionName, string actionLink, string reference,
                                Dictionary<string, string[]> properties, FacebookDelegate callback) {
            if (!IsLoggedIn) { NeedsLogin("Feed " + link, callback); return; }
            Feeds.Add(link);
            if (callback != null) callback(new FBResult("{\"id\":\"" + s_user + "_" + Feeds.Count + "\"}"));
        }

        static void NeedsLogin(string call, FacebookDelegate callback) {
            Debug.Log("FB: " + call + ": " + NotLoggedIn);
            if (callback != null) callback(new FBResult(null, NotLoggedIn));
        }
    }
}
