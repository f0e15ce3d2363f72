/*
 * Wraps the Facebook SDK. Initialize subscribes to friend-list events and starts the SDK with the
 * configured app id, passing the SDK's hide-Unity notice on through OnHideUnity. Login runs a
 * coroutine that waits for the SDK to initialize, sends the login with the configured scope and
 * waits for the answer before it reports success or an error. Friends from events are kept by id
 * until Logout empties them, and GetFriend and GetFriends read from that store filtered by type.
 * The request, feed and Graph calls pass their arguments on to the SDK, and group create and join
 * are built as Graph paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Facebook;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Events;

namespace RENNOTIA.Client
{
    /// <summary>
    /// The Facebook SDK as a client service. Initialize starts the SDK with the configured app id;
    /// the calls go to the SDK as they are. A cancelled login is broadcast as an
    /// SGFacebookLoginCancelledException.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class SGFacebookService : SGMonoBehaviourService, ISGFacebookService
    {
        /// <summary>
        /// UnityEvent&lt;T0&gt; is abstract, so a concrete subclass is needed to create
        /// OnHideUnity.
        /// </summary>
        private class BoolEvent : UnityEvent<bool> { }

        /// <summary>
        /// Read from the "appId" JSON member. It is passed to FB.Init and used as AppId until the
        /// SDK reports its own id.
        /// </summary>
        [JsonProperty("appId")]
        private string m_appId;

        /// <summary>
        /// The permissions string passed to FB.Login.
        /// </summary>
        [JsonProperty("scope")]
        private string m_scope;

        /// <summary>
        /// Entries are added or replaced by friend events and are removed only by Logout.
        /// </summary>
        private readonly Dictionary<string, ISGFacebookFriendModel> m_friends = new Dictionary<string, ISGFacebookFriendModel>();

        public bool IsInitialized { get { return FB.IsInitialized; } }
        public bool IsLoggedIn { get { return FB.IsLoggedIn; } }
        public string AppId { get { return FB.AppId ?? m_appId; } }
        public string UserId { get { return FB.UserId; } }
        public string AccessToken { get { return FB.AccessToken; } }
        /// <summary>
        /// Always empty.
        /// </summary>
        public string KeyHash { get { return string.Empty; } }
        public DateTime AccessTokenExpiresAt { get; private set; }
        public string Scope { get { return m_scope; } }
        public UnityEvent<bool> OnHideUnity { get; private set; } = new BoolEvent();

        protected ISGSerializationService Serializer { get { return Client.Serializer; } }

        public override void Initialize(ISGClient provider)
        {
            base.Initialize(provider);
            Add<ISGFacebookFriendModelsEvent>(HandleFriends);
            // The init callback only logs; DoLogin learns that the SDK is ready by polling
            // IsInitialized, not from this callback.
            FB.Init(m_appId, () => Log("Facebook initialized."), hidden => OnHideUnity.Invoke(hidden));
        }

        protected override void Dispose(bool disposing)
        {
            if (Provider != null)
                Remove<ISGFacebookFriendModelsEvent>(HandleFriends);
            base.Dispose(disposing);
        }

        private void HandleFriends(ISGFacebookFriendModelsEvent evt)
        {
            // Assigning through the indexer lets a repeated id replace the earlier model, where
            // Add would throw.
            foreach (ISGFacebookFriendModel friend in evt.Friends)
                m_friends[friend.Id] = friend;
        }

        #region Login

        public void Login(UnityAction onSuccess = null, UnityAction<Exception> onError = null)
        {
            // The coroutine belongs to this component, so it stops if the component's object is
            // destroyed or deactivated.
            StartCoroutine(DoLogin(onSuccess, onError));
        }

        /// <summary>
        /// Ends when the SDK has answered: onSuccess when the user is logged in, else onError with
        /// an SGFacebookException (SGFacebookLoginCancelledException, also broadcast, when the user
        /// cancelled).
        /// </summary>
        public IEnumerator DoLogin(UnityAction onSuccess = null, UnityAction<Exception> onError = null)
        {
            // There is no timeout: if the SDK never initializes, neither callback is ever called.
            while (!IsInitialized)
                yield return null;
            FBResult answer = null;
            // The lambda stores the SDK's result in the captured local, and the loop below polls
            // it once a frame.
            FB.Login(Scope, result => answer = result);
            while (answer == null)
                yield return null;

            // Success is judged by IsLoggedIn rather than by the result, so a result that carries
            // error text while the user is logged in still counts as success.
            if (IsLoggedIn) {
                if (onSuccess != null)
                    onSuccess();
                yield break;
            }
            SGFacebookException error;
            // An answer with no error text from a user who is not logged in is treated as a
            // cancelled login; any error text is wrapped as a plain SGFacebookException instead.
            if (string.IsNullOrEmpty(answer.Error)) {
                error = new SGFacebookLoginCancelledException(this);
                // Only cancellations are broadcast; other errors reach onError alone.
                Broadcast(error);
            } else {
                error = new SGFacebookException(this, answer.Error);
            }
            if (onError != null)
                onError(error);
        }

        public void Logout()
        {
            FB.Logout();
            // Clearing the cache means a later login has no friend models until new friend events
            // arrive.
            m_friends.Clear();
        }

        #endregion

        #region Calls

        public void AppRequest(string message, OGActionType actionType, string objectId, string[] to, string data = "", string title = "", FacebookDelegate callback = null)
        {
            // Filters, excluded ids and the recipient limit are sent as null when explicit
            // recipients are given.
            FB.AppRequest(message, actionType, objectId, to, null, null, null, data, title, callback);
        }

        public void AppRequest(string message, OGActionType actionType, string objectId, List<object> filters = null, string[] excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null)
        {
            FB.AppRequest(message, actionType, objectId, null, filters, excludeIds, maxRecipients, data, title, callback);
        }

        public void AppRequest(string message, string[] to = null, List<object> filters = null, string[] excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate callback = null)
        {
            // Sends no action type or object id.
            FB.AppRequest(message, null, null, to, filters, excludeIds, maxRecipients, data, title, callback);
        }

        public void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "", string picture = "", string mediaSource = "", string actionName = "", string actionLink = "", string reference = "", Dictionary<string, string[]> properties = null, FacebookDelegate callback = null)
        {
            FB.Feed(toId, link, linkName, linkCaption, linkDescription, picture, mediaSource, actionName, actionLink, reference, properties, callback);
        }

        public void API(string query, HttpMethod method, FacebookDelegate callback = null, Dictionary<string, string> formData = null)
        {
            FB.API(query, method, callback, formData);
        }

        public void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData)
        {
            FB.API(query, method, callback, formData);
        }

        /// <summary>
        /// Logs the app's start; the SDK here takes no install reports.
        /// </summary>
        public void ActivateApp()
        {
            // Only writes the log line; nothing is sent to the SDK.
            Log("Facebook app " + AppId + " activated.");
        }

        /// <summary>
        /// Answers the link the app was opened from: empty, since the client is only started
        /// directly.
        /// </summary>
        public void GetDeepLink(FacebookDelegate callback)
        {
            if (callback != null)
                callback(new FBResult(string.Empty));
        }

        public void GameGroupCreate(string name, string description, string privacy = "CLOSED", FacebookDelegate callback = null)
        {
            // Name and description are escaped, so "My Group" becomes "My%20Group", but privacy is
            // appended as given and must already be safe in a query string.
            API("/" + AppId + "/groups?name=" + Uri.EscapeDataString(name) + "&description=" + Uri.EscapeDataString(description) + "&privacy=" + privacy, HttpMethod.GET, callback);
        }

        public void GameGroupJoin(string id, FacebookDelegate callback = null)
        {
            // The id is inserted into the path unescaped.
            API("/" + id + "/join", HttpMethod.GET, callback);
        }

        #endregion

        #region Friends

        public T GetFriend<T>(string id) where T : class, ISGFacebookFriendModel
        {
            ISGFacebookFriendModel friend;
            // Returns null both for an unknown id and for a stored model that is not a T. A null
            // id throws ArgumentNullException from the dictionary.
            return m_friends.TryGetValue(id, out friend) ? friend as T : null;
        }

        public IEnumerable<T> GetFriends<T>() where T : class, ISGFacebookFriendModel
        {
            // OfType is lazy and skips models that are not a T; changing the store while the
            // result is being enumerated makes the enumeration throw.
            return m_friends.Values.OfType<T>();
        }

        #endregion
    }

    /// <summary>
    /// Base of the events a Facebook service broadcasts.
    /// </summary>
    public class SGFacebookEvent
    {
        public SGFacebookEvent(ISGFacebookService facebook)
        {
            Facebook = facebook;
        }

        public ISGFacebookService Facebook { get; set; }
    }

    public class SGFacebookException : SGException
    {
        public SGFacebookException(ISGFacebookService facebook, string message) : base(message)
        {
            Facebook = facebook;
        }

        public ISGFacebookService Facebook { get; private set; }
    }

    /// <summary>
    /// The user closed the Facebook login without logging in.
    /// </summary>
    public class SGFacebookLoginCancelledException : SGFacebookException
    {
        /// <summary>
        /// The message is fixed, so callers tell a cancellation apart by its type.
        /// </summary>
        public SGFacebookLoginCancelledException(ISGFacebookService facebook) : base(facebook, "Facebook login cancelled.")
        {
        }
    }
}
