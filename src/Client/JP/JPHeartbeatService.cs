/*
 * Adds the concrete heartbeat request to the base heartbeat timer, plus a minimum-version check
 * and relogin after a long pause. Heartbeats go only for a player ID of 1 or more and wait in a
 * coroutine for the server's reply. MinimumVersion starts at -1 in StartService and is replaced by
 * minimum-version events; the version check compares it with the client's short version and can
 * raise a force-update popup. On pause a timestamp is written to PlayerPrefs; on resume it is read
 * back and deleted, and a lobby reload is broadcast when the idle limit is reached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Events;
using Random = System.Random;

namespace RENNOTIA.Client.JP
{
    public class JPHeartbeatService : SGHeartbeatService, IJPHeartbeatService
    {
        #region Properties

        protected int MinimumVersion { get; set; }
        /// <summary>
        /// The Client is cast to IJPClient on every access.
        /// </summary>
        public IJPRecordsService Records
        {
            get
            {
                var jpClient = Client as IJPClient;
                return jpClient.Records;
            }
        }

        [JsonProperty("Login")] public IJPLoginService LoginService { get; protected set; }
        [JsonProperty("Slots")] public IJPSlotGameService Slots { get; protected set; }
        [JsonProperty("PopupManager")] public IJPPopupManagerService PopupManager { get; protected set; }
        [JsonProperty("Device")] public ISGDeviceService Device { get; protected set; }
        #endregion Properties

        #region Behaviours

        public void MinimumVersionCheck(UnityAction<bool> update, UnityAction<Exception> error)
        {
            StartCoroutine(MinimumVersionCheckRoutine(update, error));
        }

        /// <summary>
        /// Polls once per frame until the request succeeds or fails. The server's returned version
        /// is only logged; the decision uses MinimumVersion, so with the initial -1 no force update
        /// is raised. After the popup is queued, update still receives true.
        /// </summary>
        protected IEnumerator MinimumVersionCheckRoutine(UnityAction<bool> update, UnityAction<Exception> error)
        {
            var checkComplete = false;
            var forceUpdate = false;
            Exception checkError = null;
            var request = new JPSlotGameAssetBundleVersionServerRequest(Slots.SlotAssetVersion);

            var jpServer = Server as IJPServerService;
            jpServer.Send<JPSlotGameAssetBundleVersionServerResponse>(request, null,
                (response) =>
                {
                    Log("~~~ VERSION CHECK: Server = " + response.Version + ", Client = " + Client.ShortVersion);
                    forceUpdate = MinimumVersion > Client.ShortVersion;
                    checkComplete = true;
                },
                null, (ex) => { checkError = ex; });

            while (!checkComplete && checkError == null)
            {
                yield return null;
            }

            if (checkError != null)
            {
                error(checkError);
            }
            else
            {
                if (forceUpdate)
                {
                    JPErrorPopupData errorData =
                        new JPErrorPopupData(1000000, CloseApplication, ForceUpdate);
                    PopupManager.AddPopup(new JPForceUpdatePopupRequest(errorData));
                }

                update(forceUpdate);
            }
        }



        public override void StartService()
        {
            base.StartService();

            MinimumVersion = -1;

            // Minimum-version events update the value used by later version checks.
            Add<IJPMinimumVersionEvent>(HandleMinimumVersionUpdate, uint.MaxValue);
        }

        protected void HandleMinimumVersionUpdate(IJPMinimumVersionEvent minVersion)
        {
            MinimumVersion = minVersion.MinimumVersion;
        }

        protected override IEnumerator SendHeartBeatRoutine(bool includeConfig)
        {
            // Reads the player ID through the JPClient singleton rather than Records, but it is
            // the same check.
            if (SGMonoBehaviourSingleton<JPClient>.Instance.Records.Player.ID < 1)
            {
                // Only submit heartbeat if we have a valid player id.
                yield break;
            }

            var request = new JPHeartbeatRequest(Records.Player.ID,
                includeConfig ? HeartbeatPostData() : null);
            var completed = false;

            var jpServer = Server as IJPServerService;
            // Both callbacks set completed, so the coroutine ends on success or on any error. Only
            // timeouts are logged.
            jpServer.Send<JPServerResponse>(request, null,
                heartbeatResponse => { completed = true; },
                null, err =>
                {
                    if (err is SGServerTimeoutException)
                    {
                        LogException(err);
                    }
                    completed = true;
                });

            while (!completed)
            {
                yield return null;
            }
        }

        /// <summary>
        /// On pause the time is stored; on resume Relogin consumes it. When the idle limit is
        /// reached, a login analytics event is broadcast first and then a lobby request without a
        /// new login.
        /// </summary>
        public virtual void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                RecordPauseTimeStamp();
            }
            else
            {
                if (Relogin())
                {
                    ((ISGBroadcaster)Client).Broadcast(new LoginAnalyticsEvent(AnalyticsLoginType.ReloadLoginImpressionSlot,
                        LoginService.PreferredLoginMethod, false, false, null));
                    Broadcast(new LobbyRequest(requestLogin: false, logFailEvent: true));
                }
            } 
        }

        protected virtual void RecordPauseTimeStamp()
        {
            var frickin = DateTime.Now;
            // DateTime.ToBinary gives a long, which is stored as a string because PlayerPrefs has
            // no long type.
            var storedTime = DateTime.Now.ToBinary().ToString();
            PlayerPrefs.SetString("jp_pause_timestamp", storedTime);
        }
        
        protected bool Relogin()
        {
            // A missing key defaults to now, so a resume with no recorded pause measures about 0
            // s.
            var storedPauseTimeStampString = PlayerPrefs.GetString("jp_pause_timestamp", DateTime.Now.ToBinary().ToString());
            // The key is deleted immediately, so each pause timestamp drives at most one relogin
            // decision.
            PlayerPrefs.DeleteKey("jp_pause_timestamp");

            var storedPauseTimeStampLong = Convert.ToInt64(storedPauseTimeStampString);
            var pauseDateTime = DateTime.FromBinary(storedPauseTimeStampLong);
            var now = DateTime.Now;
            var differenceTimeSpan = now - pauseDateTime;
            
            // Seconds are truncated to int. For example, with IdleLimit 300, a 6-minute pause
            // gives 360 ≥ 300, which is true when the config is Enabled; 299.9 s gives 299, which
            // is false.
            return ((int) differenceTimeSpan.TotalSeconds >= Records.HeartbeatConfig.Value.IdleLimit) && (Records.HeartbeatConfig.Value.Enabled);
        }
    
        protected void CloseApplication()
        {
            Application.Quit();
        }
        protected void ForceUpdate()
        {
            Log("~~~ GOING TO THE STORE ~~~");
            // Opens the store page for this platform; platforms not listed here open nothing.
            var platform = Device.LegacyPlatform;
            if (platform == SGLegacyPlatform.android || platform == SGLegacyPlatform.androidHD)
            {
                Application.OpenURL("market://details?id=com.example.slotsgame");
            }
            else if (platform == SGLegacyPlatform.iOS)
            {
                Application.OpenURL("https://apps.store.example/app/slots-game/id100000001");
            }
            else if (platform == SGLegacyPlatform.iOSHD)
            {
                Application.OpenURL("https://apps.store.example/app/slots-game-hd/id100000002");
            }
            else if (platform == SGLegacyPlatform.kindle)
            {
                Application.OpenURL("http://appstore.example/dl/android?p=com.example.slotsgame");
            }
        }

        #endregion Behaviours
    }
}
