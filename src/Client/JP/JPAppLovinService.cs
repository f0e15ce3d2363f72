/*
 * Wraps the AppLovin ad plugin as a client service for banner, interstitial and rewarded ads. The
 * SDK is started during Initialize, which also preloads the first interstitial and rewarded ad.
 * StartService subscribes to player ID changes so the rewarded-video username follows the current
 * player. The show calls are gated by the AppLovin record's Enabled flag, and the Try variants
 * start a reload when nothing is ready. Plugin events arrive as strings. They trigger reloads
 * after an ad is hidden, and on an approved reward they store the amount and ask the server to
 * verify it before rolling up credits.
 */
using System;
using RENNOTIA;
using UnityEngine;
using RENNOTIA.Client;
using UnityEngine.Events;
using UnityEngine.EventSystems;


namespace RENNOTIA.Client.JP
{
    public class JPAppLovinService : JPMonoBehaviourService, IJPAppLovinService
    {
        // rewarded video SDK key
        private const string sdkKey = "YOUR_APPLOVIN_SDK_KEY";

        // client username used by IncentivizedInterstitial
        private string UserName;


        /// <summary>
        /// Last approved reward amount, overwritten by every REWARDAPPROVEDINFO event before
        /// verification starts.
        /// </summary>
        public long PendingReward
        {
            get ;
            set ;
        }

        public override void Initialize(ISGClient provider)
        {
            base.Initialize(provider);

            // The SDK is started here, before StartService, so ads begin loading before the
            // player-ID listener is attached.
            InitializeSdk();
        }

        public override void StartService()
        {
            base.StartService();
            // UpdateUser is subscribed so the rewarded-video username is rebuilt whenever the
            // player ID changes.
            this.Client.Records.Player.OnIDChanged.AddListener(this.UpdateUser);
        }
        
        private void InitializeSdk()
        {
            SetSdkKey();

            // Registers this GameObject's name as the receiver of plugin events before the SDK is
            // started.
            AppLovin.SetUnityAdListener(this.gameObject.name);
            AppLovin.InitializeSdk();
            
            // Initialize regular Interstitial
            PreloadInterstitial();
            // Later reloads happen after HIDDENINTER or HIDDENREWARDED events, or when a Try call
            // finds nothing ready.
            LoadRewardedInterstitial();
        }

        private void SetSdkKey()
        {
            Debug.Log("AppLovin Dashboard SetSdkKey called");
        }
        
        public void ShowAd()
        {
            AppLovin.ShowAd(-10000, -10000);
        }

        public void ShowAd(float x, float y)
        {
            AppLovin.ShowAd(x, y);
        }

        public void HideAd()
        {
            AppLovin.HideAd();
        }

        public void SetAdPosition(float x, float y)
        {
            AppLovin.SetAdPosition(x, y);
        }

        public void SetAdWidth(int width)
        {
            AppLovin.SetAdWidth(width);
        }

        /*
        * Regular Interstitial Ads
        */
        public void PreloadInterstitial()
        {
            Debug.Log("AppLovin Service PreloadInterstitial called");
            AppLovin.PreloadInterstitial();
        }

        public bool HasPreloadedInterstitial()
        {
            Debug.Log("AppLovin Service HasPreloadedInterstitial called");
            return AppLovin.HasPreloadedInterstitial();
        }

        /// <summary>
        /// Does not check for a preloaded ad; callers that need that check use
        /// TryToShowInterstitial.
        /// </summary>
        public void ShowInterstitial()
        {
            var appLovinRecord = this.Client.Records.AppLovin;
            if (appLovinRecord.Value.Enabled)
            {
                Debug.Log("AppLovin Service ShowInterstitial called");
                AppLovin.ShowInterstitial();
            }
        }

        /// <summary>
        /// Returns true only when ads are enabled and an interstitial is preloaded. When ads are
        /// enabled but none is ready, it starts a preload and returns false so a later call can
        /// succeed. When ads are disabled it returns false and loads nothing.
        /// </summary>
        public bool TryToShowInterstitial()
        {
            var appLovinRecord = this.Client.Records.AppLovin;
            if (appLovinRecord.Value.Enabled)
            {
                if (HasPreloadedInterstitial())
                {
                    ShowInterstitial();

                    return true;
                }
                else
                {
                    PreloadInterstitial();

                    return false;
                }
            }
            return false;
        }

        /*
        * Incentivized Interstitial Ads
        */
        private void UpdateUser(int playerId)
        {
            // Negative ids clear UserName, so the next valid id is always sent. Example: id 42 on
            // android gives "42.3"; another event with 42 compares "42" from Split('.')[0] and
            // skips the call; id 43 rebuilds the name.
            if (playerId > -1)
            {
                if (UserName == null || playerId.ToString() != UserName.Split('.')[0])
                {
                    UserName = playerId.ToString();

                    // Platforms not listed here keep the bare id with no suffix. Both android
                    // variants share code 3.
                    switch(Client.Device.LegacyPlatform)
                    {
                        case SGLegacyPlatform.iOS:
                            UserName += ".1";
                            break;

                        case SGLegacyPlatform.iOSHD:
                            UserName += ".2";
                            break;

                        case SGLegacyPlatform.android:
                        case SGLegacyPlatform.androidHD:
                            UserName += ".3";
                            break;

                        case SGLegacyPlatform.kindle:
                            UserName += ".4";
                            break;
                    }
                    
                    SetRewardedVideoUsername(UserName);
                }
            }
            else
            {
                UserName = null;
            }
        }
        
        private void SetRewardedVideoUsername(string userName)
        {
            Debug.Log("AppLovin Service SetRewardedVideoUsername called. Username: " + userName);
            AppLovin.SetRewardedVideoUsername(userName);
        }

        private void LoadRewardedInterstitial()
        {
            Debug.Log("AppLovin Service LoadRewardedInterstitial called");
            AppLovin.LoadRewardedInterstitial();
        }

        public bool IsIncentInterstitialReady()
        {
            Debug.Log("AppLovin Service IsIncentInterstitialReady called");
            return AppLovin.IsIncentInterstitialReady();
        }

        /// <summary>
        /// Like ShowInterstitial, this is gated only by the Enabled flag and does not check
        /// readiness.
        /// </summary>
        public void ShowRewardedInterstitial()
        {
            var appLovinRecord = this.Client.Records.AppLovin;
            if (appLovinRecord.Value.Enabled)
            {
                Debug.Log("AppLovin Service ShowRewardedInterstitial called");
                AppLovin.ShowRewardedInterstitial();
            }
        }

        /// <summary>
        /// Mirrors TryToShowInterstitial: it shows the ad and returns true when one is ready, and
        /// otherwise reloads and returns false. A disabled record gives false with no reload.
        /// </summary>
        public bool TryToShowRewardedInterstitial()
        {
            var appLovinRecord = this.Client.Records.AppLovin;
            if (appLovinRecord.Value.Enabled)
            {
                if (IsIncentInterstitialReady())
                {
                    ShowRewardedInterstitial();

                    return true;
                }
                else
                {
                    LoadRewardedInterstitial();

                    return false;
                }
            }
            return false;
        }

        /*
        // Ad Lifecycle
        */
        private void onAppLovinEventReceived(string ev)
        {
            Debug.Log("AppLovinService EVENT:" + ev);
            // Events are matched by substring in this order and the first match wins; only
            // LOADINTERFAILED needs an exact match.
            if (ev.Contains("REWARDAPPROVEDINFO"))
            {
                char delimiter = '|';
                // Expects "REWARDAPPROVEDINFO|amount|currency". For example,
                // "REWARDAPPROVEDINFO|50|coins" sets PendingReward to 50 and currencyName to
                // "coins".
                var substrings = ev.Split(delimiter);
                PendingReward = long.Parse(substrings[1]);
                var currencyName = substrings[2];

                Debug.Log("AppLovin Service REWARDAPPROVEDINFO event amount: " + PendingReward + " currencyName: " + currencyName);

                // An SGException raised while sending the verification is logged rather than
                // escaping the event handler.
                try
                {
                    VerifyReward();   
                }
                catch (SGException error)
                {
                    Log("JPAppLovinService - VerifyReward() FAILED! - error: " + error);
                }
            }
            else if (ev.Contains("LOADEDREWARDED"))
            {
                Debug.Log("AppLovin Service event: LOADEDREWARDED - response:" + ev);

            }
            else if (ev.Contains("LOADREWARDEDFAILED"))
            {
                Debug.Log("AppLovin Service event: LOADREWARDEDFAILED");
            }
            else if (ev.Contains("HIDDENREWARDED"))
            {
                // A new rewarded ad is requested as soon as the previous one closes, so the next
                // one is ready.
                LoadRewardedInterstitial();
                Debug.Log("AppLovin Service event: HIDDENREWARDED");
            }
            else if (ev.Contains("DISPLAYEDINTER"))
            {
                Debug.Log("AppLovin Service event: DISPLAYEDINTER");
            }
            else if (ev.Contains("HIDDENINTER"))
            {
                // The interstitial is preloaded again after one closes, for the same reason.
                PreloadInterstitial();
                Debug.Log("AppLovin Service event: HIDDENINTER");
            }
            else if (ev.Contains("LOADEDINTER"))
            {
                Debug.Log("AppLovin Service event: LOADEDINTER");
            }
            else if (string.Equals(ev, "LOADINTERFAILED"))
            {
                Debug.Log("AppLovin Service event: LOADINTERFAILED");
            }
        }

        private void VerifyReward()
        {
            var jpServer = Client.Server as IJPServerService;
            // The request carries only the player id, not PendingReward. On success the displayed
            // credits roll up to Player.Credits. A timeout shows an error popup, and any other
            // error is rethrown as SGException from inside the callback.
            jpServer.Send<JPServerResponse>(new JPApplovinVerifyRewardRequest(Client.Records.Player.ID.ToString()), null,
                (response) =>
                { 
                    Log("JPAppLovinService - VerifyReward() response:" + response);

                    var jpSlots = Client.Slots as IJPSlotGameService;
                    jpSlots.RollupMoney(Client.Records.Player.Credits, (complete) => {});
                },
                null, (error) => { 
                    if (error is SGServerTimeoutException)
                    {
                        Client.PopupManager.AddPopup(new JPErrorPopupRequest(new JPErrorPopupData(error, null, null)));
                    }
                    else
                    {
                        throw new SGException(error.ToString());
                    }
                });
        }
        
    }
}
