/*
 * Facebook service contract covering initialization state, the logged-in user's token data, app
 * requests, feed posts, Graph API calls, game groups, deep links, app activation, login and
 * logout, and typed friend lookups. Most calls take a FacebookDelegate callback that defaults to
 * null, so callers can leave it out. OnHideUnity is a UnityEvent<bool> that listeners subscribe
 * to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Facebook;
using UnityEngine;
using UnityEngine.Events;
using Newtonsoft.Json;

namespace RENNOTIA.Client
{

    /// <summary>
    /// Facebook service interface.
    /// </summary>
	public interface ISGFacebookService : IDisposable, ISGLogging, ISGService, ISGSocialNetworkService, ISGJsonReference
    {
		bool IsInitialized { get; }
        string AppId { get; }
        string UserId { get; }
        string AccessToken { get; }
        string KeyHash { get; }
		/// <summary>
		/// Expiry is a DateTime, so it can be compared directly with the current time.
		/// </summary>
		DateTime AccessTokenExpiresAt { get; }
		string Scope { get; }
		UnityEvent<bool> OnHideUnity { get; }

        /// <summary>
        /// The three AppRequest overloads are told apart by their arguments. With actionType and
        /// objectId, a string[] in fourth place picks this overload and a List&lt;object&gt; of
        /// filters picks the next one. A literal null in fourth place matches both and won't
        /// compile.
        /// </summary>
        void AppRequest(string message,
                        OGActionType actionType,
                        string objectId,
                        string[] to,
                        string data = "",
                        string title = "",
                        FacebookDelegate callback = null);

        /// <summary>
        /// Giving only message, actionType and objectId resolves here, because the first overload
        /// requires its to array.
        /// </summary>
        void AppRequest(string message,
                        OGActionType actionType,
                        string objectId,
                        List<object> filters = null,
                        string[] excludeIds = null,
                        int? maxRecipients = null,
                        string data = "",
                        string title = "",
                        FacebookDelegate callback = null);


        /// <summary>
        /// Without actionType and objectId, only this overload applies, so AppRequest(message)
        /// alone resolves here.
        /// </summary>
        void AppRequest(string message,
                        string[] to = null,
                        List<object> filters = null,
						string[] excludeIds = null,
						int? maxRecipients = null,
                        string data = "",
                        string title = "",
                        FacebookDelegate callback = null);

        /// <summary>
        /// Every parameter is optional, with empty strings and null as the defaults.
        /// </summary>
        void Feed(string toId = "",
                  string link = "",
                  string linkName = "",
                  string linkCaption = "",
                  string linkDescription = "",
                  string picture = "",
                  string mediaSource = "",
                  string actionName = "",
                  string actionLink = "",
                  string reference = "",
                  Dictionary<string, string[]> properties = null,
                  FacebookDelegate callback = null);

        /// <summary>
        /// Calling API(query, method) or passing a Dictionary resolves to this overload. Passing
        /// null as the fourth argument also matches the WWWForm overload and is ambiguous.
        /// </summary>
        void API(string query, HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null);

        void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData);

        void ActivateApp();

        void GetDeepLink(FacebookDelegate callback);

        /// <summary>
        /// privacy defaults to the string CLOSED when it is not given.
        /// </summary>
        void GameGroupCreate(string name,
                             string description,
                             string privacy = "CLOSED",
                             FacebookDelegate callback = null);

        void GameGroupJoin(string id, FacebookDelegate callback = null);

		/// <summary>
		/// Login returns nothing, while DoLogin takes the same callbacks and returns an IEnumerator
		/// for StartCoroutine.
		/// </summary>
		void Login(UnityAction onSuccess = null, UnityAction<Exception> onError = null);
		IEnumerator DoLogin(UnityAction onSuccess = null, UnityAction<Exception> onError = null);

		/// <summary>
		/// T must be a reference type that implements ISGFacebookFriendModel, so a missing friend
		/// can be returned as null.
		/// </summary>
		T GetFriend<T>(string id) where T : class, ISGFacebookFriendModel;
		IEnumerable<T> GetFriends<T>() where T : class, ISGFacebookFriendModel;
		void Logout();
    }
}
