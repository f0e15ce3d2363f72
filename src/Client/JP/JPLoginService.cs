/*
 * Handles player login, email account creation and logout, and keeps the chosen method, saved
 * email, password hash and first-login flags in PlayerPrefs so they persist across launches. A
 * login event received through the service's subscription starts DoLogin as a coroutine. DoLogin
 * picks a guest, Facebook or Phantom (email) routine, and each routine sends server requests in
 * sequence before GetPostLoginData loads the remaining player data. Every step checks
 * evt.Exception before it continues, so the first reported failure stops the chain. Logout resets
 * all records and ends the analytics session.
 */
using UnityEngine;
using UnityEngine.Events;
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    public class JPLoginService : JPMonoBehaviourService, IDisposable, IJPLoginService
    {
        /// <summary>
        /// Sends every request in the login routines; CreateAccount's second request goes through
        /// Client.Server instead.
        /// </summary>
        [JsonProperty("Server")]
        public IJPServerService Server { get; protected set; }

        [JsonProperty("Facebook")]
        public IJPFacebookService Facebook { get; protected set; }

        /// <summary>
        /// These keys hold values across launches, so renaming any of them orphans the data saved
        /// under the old name.
        /// </summary>
        protected const string PREFERRED_LOGIN_KEY = "jp_preferred_login_key";
        protected const string EMAIL_KEY = "jp_saved_email";
        protected const string PASSWORD_KEY = "jp_saved_password";
        protected const string FIRST_LOGIN_KEY = "jp_saved_first_login";
        protected const string HAS_SAVED_GUEST_KEY = "jp_saved_guest_user";

        public JPLoginService() : base()
        {

        }

        /// <summary>
        /// Undoes the two subscriptions made in StartService, guarded by the Client check.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            
            if(Client != null)
            {
                Remove<LobbyRequest>(HandleLogoutEvent);
                Remove<IJPLoginEvent>(Handle_IJPLoginEvent);
            }
            
        }

        /// <summary>
        /// The subscriptions made here are what route login events and lobby requests into this
        /// service.
        /// </summary>
        public override void StartService()
        {
            base.StartService();
            Add<IJPLoginEvent>(Handle_IJPLoginEvent, uint.MaxValue);
            Add<LobbyRequest>(HandleLogoutEvent, uint.MaxValue);

            if(IsFirstLogin)
            {
                // On a first run the flag stays set only while the device has no UUID. For
                // example, a fresh install that already has a UUID ends with IsFirstLogin false.
                IsFirstLogin = string.IsNullOrEmpty(Client.Device.UUID);
                HasLinkedEmailToGuest = false;
            }

            // If CanAutoLogin was false at the login screen, we can reset back to guest
            if(PreferredLoginMethod == LoginMethod.Guest)
            {
                PreferredLoginMethod = LoginMethod.NotSet;
            }
        }
        
        public bool IsLoggedIn { get; private set; }

        /// <summary>
        /// Stored as 1 or 0, and a missing key reads as 1, so a fresh install counts as a first
        /// login.
        /// </summary>
        public bool IsFirstLogin
        { 
            get { return PlayerPrefs.GetInt(FIRST_LOGIN_KEY, 1) > 0; } 
            protected set{ PlayerPrefs.SetInt(FIRST_LOGIN_KEY, (value) ? 1 : 0); }
        }

        public bool HasLinkedEmailToGuest
        {
            // A missing key also reads as true here.
            get { return PlayerPrefs.GetInt(HAS_SAVED_GUEST_KEY, 1) > 0;}
            private set { PlayerPrefs.SetInt(HAS_SAVED_GUEST_KEY, (value) ? 1 : 0); }
        }

        /// <summary>
        /// Only Facebook counts as auto-login; guest and Phantom never do, which is why
        /// StartService clears a stored Guest choice.
        /// </summary>
        public bool CanAutoLogin 
        { 
            get { return PreferredLoginMethod == LoginMethod.Facebook; }
        }

        /// <summary>
        /// Entered by the user before CreateAccount; only its hash is written to PlayerPrefs.
        /// </summary>
        public string ProvidedEmail { get; set; }

        public string ProvidedPassword { get; set; }
        
        public string SavedEmail 
        { 
            // Returns null when nothing has been saved yet.
            get { return PlayerPrefs.GetString(EMAIL_KEY, null); } 
            protected set { PlayerPrefs.SetString(EMAIL_KEY, value); } 
        }
        
        public string SavedPassword 
        { 
            // Holds the salted hex hash written by CreateAccount, which EmailLoginRoutine sends as
            // the password.
            get { return PlayerPrefs.GetString(PASSWORD_KEY, null); } 
            protected set { PlayerPrefs.SetString(PASSWORD_KEY, value); } 
        }
        
        public LoginMethod PreferredLoginMethod 
        { 
            get 
            {
                // The enum name is stored as text and parsed back. A missing key yields NotSet,
                // and Enum.Parse throws if the stored text is not a LoginMethod name.
                return (LoginMethod)Enum.Parse(typeof(LoginMethod), PlayerPrefs.GetString(PREFERRED_LOGIN_KEY, LoginMethod.NotSet.ToString()));
            }
            set
            {
                PlayerPrefs.SetString(PREFERRED_LOGIN_KEY, value.ToString());
            }
        }

        /// <summary>
        /// Concatenation treats null as empty, so this is true if either value is non-empty. For
        /// example, a saved email with no password still counts.
        /// </summary>
        public bool HasSavedEmailLoginInfo { get { return !String.IsNullOrEmpty(SavedEmail + SavedPassword); } }

        public IEnumerator DoLogin(IJPLoginEvent evt)
        {
            // Read before a successful login can change PreferredLoginMethod, so analytics reports
            // whether this attempt started as an auto-login.
            bool bIsAutoLogin = CanAutoLogin;
            // A positive player ID skips the login routines and the event completes straight away.
            // An exception already on the event also skips them.
            if(Client.Records.Player.ID <= 0 && evt.Exception == null)
            {
                // Forcing fresh login
                switch(evt.loginMethod)
                {
                    case LoginMethod.Guest:
                    // Any method without its own case falls back to guest login, and only this
                    // path clears the first-login flag.
                    default:
                        yield return StartCoroutine(GuestLoginRoutine(evt));
                        IsFirstLogin = false;
                        break;

                    case LoginMethod.Facebook:
                        yield return StartCoroutine(FacebookLoginRoutine(evt));
                        break;

                    case LoginMethod.Phantom:
                        yield return StartCoroutine(EmailLoginRoutine(evt));
                        break;
                }
            }

            if (evt.Exception == null)
            {
                // Only a successful login is remembered as preferred, so a Facebook success makes
                // CanAutoLogin true on later launches.
                PreferredLoginMethod = evt.loginMethod;
                IsLoggedIn = true;
                evt.OnComplete.Invoke();
            }
            else
            {
                // On failure OnComplete is not invoked; analytics below still records the attempt.
                evt.ConsumeException();
            }

            // Sent for both outcomes.
            Broadcast(new AnalyticsManagerEventStartSession(evt.loginMethod, evt.Exception == null, bIsAutoLogin, evt.Exception));
        }

        /// <summary>
        /// Creates an email account in two server steps. A guest login on the device UUID yields a
        /// player, and that player's ID is then linked to ProvidedEmail and the hashed
        /// ProvidedPassword. An error from either request goes to onError. On success the email and
        /// hash are saved, Phantom becomes the preferred method, and the player is left logged out.
        /// </summary>
        public IEnumerator CreateAccount(UnityAction<Exception> onError)
        {
            Exception e = null;

            //create a guest based off device UUID (needed for anonymous login and create account access)
            JPServerRequest request = new JPLoginServerRequest(LoginMethod.Guest, Client.Device.UUID, 
                null, Client.Records.AdjustSdk.Value.trackingID, Client.ShortVersion.ToString(), 
                10f, 3);
            yield return StartCoroutine(Server.DoSend<JPServerResponse>(request, null, null, null, (Exception ex) => e = ex));

            if (e == null)
            {
                //save ID and perform logout (clears some state that GiveEmailToPlayer depends on)
                int guestUserId = Client.Records.Player.ID;
                // Logout resets the records, so the guest ID must be read before this call.
                Logout();

                // The server receives the hash, not the plain password; a null password hashes the
                // salt alone.
                string authorization = HashPassword(ProvidedPassword);

                // Link user with email/pass via server
                request = new JPSetEmailRequest(guestUserId, ProvidedEmail, authorization);
                // Sent through Client.Server cast to IJPServerService rather than through the
                // Server property.
                yield return StartCoroutine((Client.Server as IJPServerService).DoSend<JPServerResponse>(request, null, null, null, (Exception ex) => e = ex));
            }

            if (e != null)
            {
                onError(e);
            }
            else
            {
                // Clears the records loaded by the guest login before the next login.
                Logout();
                HasLinkedEmailToGuest = true;
                SavedEmail = ProvidedEmail;
                // Same salt and input as the authorization sent above, so the saved value matches
                // what the server linked.
                SavedPassword = HashPassword(ProvidedPassword);
                IsFirstLogin = false;
                PreferredLoginMethod = LoginMethod.Phantom;
            }
        }

        /// <summary>
        /// With clearAutoLogin false, the saved email, hash and preferred method survive, so a
        /// later launch can log in again. Passing true also signs out of Facebook and forgets them.
        /// </summary>
        public void Logout(bool clearAutoLogin = false)
        {
            IsLoggedIn = false;
            if (clearAutoLogin && Facebook.IsLoggedIn)
            {
                Facebook.Logout();
            }
            Client.Records.ResetAllRecordsToDefault();

            if(clearAutoLogin)
            {
                SavedEmail = null;
                SavedPassword = null;
                PreferredLoginMethod = LoginMethod.NotSet;
            }

            Broadcast(new AnalyticsManagerEventStopSession());
        }

        protected void Handle_IJPLoginEvent(IJPLoginEvent evt)
        {
            Client.Logger.Log("[JPLoginService] - Handle_IJPLoginEvent: " + evt.loginMethod.ToString());
            StartCoroutine(DoLogin(evt));
        }

        /// <summary>
        /// A logout request clears the session, and without AutoLogin it also clears the preferred
        /// method through Client.LoginService. The lobby loader is created in every case. When not
        /// logging out and Facebook is not preferred, its controller is flagged for guest
        /// auto-login and its animator state is set to 1.
        /// </summary>
        protected void HandleLogoutEvent(LobbyRequest evt)
        {
            if (evt.Logout)
            {
                Logout(false);
                if (!evt.AutoLogin)
                {
                    Client.LoginService.PreferredLoginMethod = LoginMethod.NotSet;
                }
            }

            GameObject go = Client.Assets.CreateInstance<GameObject>("LobbyLaunchLoader");
            if (!evt.Logout && !Client.LoginService.CanAutoLogin)
            {
                go.GetComponent<JPLoginController>().GuestAutoLogin = true;
                go.GetComponent<JPLoginController>().myAnimator.SetInteger("state", 1);
            }
        }

        /// <summary>
        /// Cancelling Facebook login returns the stored choice to NotSet.
        /// </summary>
        protected void HandleFacebookLoginCancelled(SGFacebookLoginCancelledException ex)
        {
            // Reset to Guest login choice
            PreferredLoginMethod = LoginMethod.NotSet;
        }
        
        /// <summary>
        /// Sets the lobby-loading state, logs in with the device UUID and no access token, then
        /// loads post-login data if no exception was reported.
        /// </summary>
        protected IEnumerator GuestLoginRoutine(IJPLoginEvent evt)
        {
            Client.CurrentState = GameState.LobbyLoading;

            // Login
            JPServerRequest request = new JPLoginServerRequest(LoginMethod.Guest, Client.Device.UUID, 
                null, Client.Records.AdjustSdk.Value.trackingID, Client.ShortVersion.ToString(), 
                10f, 3);
            // These wrappers pass server progress and errors on to the event's own callbacks;
            // later steps check evt.Exception to decide whether to continue.
            UnityAction<float> handleOnProgress = (float progress) => { evt.OnProgress.Invoke(progress); };
            UnityAction<Exception> handleOnException = (Exception e) => { evt.OnException.Invoke(e); };
            evt.OnStarted.Invoke();

            // Login request
            yield return StartCoroutine(Server.DoSend<JPServerResponse>(request, null, null, handleOnProgress, handleOnException));

            // Collect player data
            if(evt.Exception == null)
            {
                yield return StartCoroutine(GetPostLoginData(evt));
            }
        }

        /// <summary>
        /// Logs in with the email and the password's hash saved when the account was created.
        /// </summary>
        protected IEnumerator EmailLoginRoutine(IJPLoginEvent evt)
        {
            Client.CurrentState = GameState.LobbyLoading;
            UnityAction<float> handleOnProgress = (float progress) => { evt.OnProgress.Invoke(progress); };
            UnityAction<Exception> handleOnException = (Exception e) => { evt.OnException.Invoke(e); };
            evt.OnStarted.Invoke();

            JPServerRequest request = new JPEmailLoginServerRequest(LoginMethod.Phantom, Client.Device.UUID,
                Client.Records.AdjustSdk.Value.trackingID, SavedEmail, SavedPassword, Client.ShortVersion.ToString());
            yield return StartCoroutine(Server.DoSend<JPServerResponse>(request, null, null, handleOnProgress, handleOnException));

            if(evt.Exception == null)
            {
                yield return StartCoroutine(GetPostLoginData(evt));
            }
        }

        /// <summary>
        /// Facebook sign-in must finish first because its AccessToken is sent in the server login.
        /// The friends data is fetched before the server is contacted.
        /// </summary>
        protected IEnumerator FacebookLoginRoutine(IJPLoginEvent evt)
        {
            Client.CurrentState = GameState.LobbyLoading;
            UnityAction<float> handleOnProgress = (float progress) => { evt.OnProgress.Invoke(progress); };
            UnityAction<Exception> handleOnException = (Exception e) => { evt.OnException.Invoke(e); };
            evt.OnStarted.Invoke();

            // Login to Facebook
            yield return StartCoroutine(((IJPFacebookService)Facebook).DoLogin(null, handleOnException));

            // Get Facebook friends
            if(evt.Exception == null)
            {
                // A permission or friends failure here stops the login before any server request
                // is sent.
                yield return StartCoroutine(GetFacebookSpecificPostLoginData(evt));

                if(evt.Exception == null)
                {
                    JPServerRequest request = new JPLoginServerRequest(LoginMethod.Facebook, Client.Device.UUID, 
                        ((IJPFacebookService)Facebook).AccessToken, Client.Records.AdjustSdk.Value.trackingID, 
                        Client.ShortVersion.ToString(), 10f, 3);
                    yield return StartCoroutine(Server.DoSend<JPServerResponse>(request, null, null, handleOnProgress, handleOnException));

                    // Collect player data
                    if (evt.Exception == null)
                    {
                        yield return StartCoroutine(GetPostLoginData(evt));
                    }
                }
            }
        }

        /// <summary>
        /// Chains player info, store data, Facebook gifts (Facebook logins only), games list and
        /// game lobby requests, each keyed by Client.Records.Player.ID. The first reported
        /// exception skips every remaining request.
        /// </summary>
        protected IEnumerator GetPostLoginData(IJPLoginEvent evt)
        {
            UnityAction<float> handleOnProgress = (float progress) => { evt.OnProgress.Invoke(progress); };
            UnityAction<Exception> handleOnException = (Exception e) => { evt.OnException.Invoke(e); };

            // Load player info
            JPServerRequest request = new JPPlayerInfoRequest(Client.Records.Player.ID, 10f, 3);
            yield return StartCoroutine(Server.DoSend<JPServerResponse>(request, null, null, handleOnProgress, handleOnException));

            // Load remaining data
            if(evt.Exception == null) 
            {
                request = new JPStoreDataRequest(Client.Records.Player.ID);
                yield return StartCoroutine(Server.DoSend<JPServerResponse>(request, null, null, handleOnProgress, handleOnException));

                if (evt.Exception == null && evt.loginMethod == LoginMethod.Facebook)
                {
                    // Takes the token from Client.FacebookService rather than from the Facebook
                    // property.
                    request = new JPGiftsInfoRequest(Client.Records.Player.ID, Client.FacebookService.AccessToken);
                    yield return StartCoroutine(Server.DoSend<JPServerResponse>(request, null, null, handleOnProgress, handleOnException));
                }
                
                if (evt.Exception == null)
                {
                    request = new JPGamesListServerRequest(Client.Records.Player.ID, 10f, 3);
                    yield return StartCoroutine(Server.DoSend<JPServerResponse>(request, null, null, handleOnProgress, handleOnException));
                
                    if (evt.Exception == null)
                    {
                        request = new JPGameLobbyRequest(Client.Records.Player.ID);
                        yield return StartCoroutine(Server.DoSend<JPServerResponse>(request, null, null, handleOnProgress, handleOnException));
                    }
                }
            }
        }

        /// <summary>
        /// Friends are fetched only when the friends permission is granted. A missing permission is
        /// not treated as an error; the routine just ends.
        /// </summary>
        protected IEnumerator GetFacebookSpecificPostLoginData(IJPLoginEvent evt)
        {
            UnityAction<Exception> handleOnException = (Exception e) => { evt.OnException.Invoke(e); };

            // Check required Facebook permissions
            yield return StartCoroutine(Facebook.DoCheckPermissions(null, handleOnException));
            
            // Get Facebook friends
            if(evt.Exception == null && Facebook.HasPermission(Facebook.UserFriendsPermissionName))
            {
                yield return StartCoroutine(Facebook.DoGetPlayingFriends(null, handleOnException));
                
                if(evt.Exception == null)
                {
                    yield return StartCoroutine(Facebook.DoGetInvitableFriends(null, handleOnException));
                }
            }
        }

        /// <summary>
        /// Prepended to every password before hashing. Changing it changes every hash, so saved
        /// hashes would no longer match the ones linked on the server.
        /// </summary>
        private string Salt { get { return "YOUR_PASSWORD_SALT"; } }

        /// <summary>
        /// Returns the SHA-1 digest of the UTF-8 bytes of Salt + password as 40 lowercase hex
        /// characters, two per byte.
        /// </summary>
        private string HashPassword(string password)
        {
            var toHash = Encoding.UTF8.GetBytes(Salt + password);
            var hasher = new SHA1CryptoServiceProvider();

            var output = hasher.ComputeHash(toHash);

            var escaped = new StringBuilder();
            foreach (var b in output)
            {
                // "x2" pads each byte to two digits; for example, byte 10 becomes "0a".
                string hex = b.ToString("x2");
                escaped.Append(hex);
            }
            return escaped.ToString();
        }
    }
}
