/*
 * Follows a timed sneak peek slot promotion held in the client's SneakPeekSlotFeature record and
 * turns its changes into popups. Each record change restarts a local countdown and is compared
 * with a copy of the previous record to decide whether the promotion just started, was unlocked or
 * ended. Each of these cases broadcasts an event, and this service's own handlers for those events
 * queue popups through the popup manager. Update runs the countdown between records and fires the
 * ended event when it reaches zero. Game state changes show deferred or informational popups, and
 * popup names come from JSON-set properties.
 */
using Newtonsoft.Json;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

using System;

namespace RENNOTIA.Client.JP
{
    public class JPSneakPeekFeatureService : JPMonoBehaviourService, IJPSneakPeekFeatureService
    {
        /// <summary>
        /// Time.realtimeSinceStartup when the last record arrived; with iPromoSecondsRemaining it
        /// yields the live countdown.
        /// </summary>
        private float fPromoSecondsArrived;
        private int iPromoSecondsRemaining;
        /// <summary>
        /// Set when the promo starts outside the lobby and slot, so the started popup waits for the
        /// next lobby visit.
        /// </summary>
        private bool bShowSneakPeekPopup;
        /// <summary>
        /// Once set, Update stops and no later ended event is broadcast from here. Only
        /// StartService sets it back to false.
        /// </summary>
        private bool bShowEndedPopup;
        /// <summary>
        /// Keeps the five-second warning to one start, because the remaining count stays at 5 for
        /// about a second of frames.
        /// </summary>
        private bool bIsPlaying5SecondWarning;
        /// <summary>
        /// The previous record, compared against each new one. The first record is compared with
        /// the default instance StartService creates.
        /// </summary>
        private JPSneakPeekSlotFeature oldSneakPeekData;
        /// <summary>
        /// Remaining seconds seen on the last Update, so the ended event fires only on a drop from
        /// positive to zero.
        /// </summary>
        private int oldSeconds;

        [JsonProperty("sneakPeekEndedPopupName")]
        public string sneakPeekEndedPopupName { get; private set; }

        [JsonProperty("sneakPeekUnlockedPopupName")]
        public string sneakPeekUnlockedPopupName { get; private set; }

        [JsonProperty("sneakPeekStartedPopupName")]
        public string sneakPeekStartedPopupName { get; private set; }

        [JsonProperty("sneakPeekInformationalPopupName")]
        public string sneakPeekInformationalPopupName { get; private set; }

        [JsonProperty("sneakPeekExpirationWarningSoundName")]
        public string sneakPeekExpirationWarningSoundName { get; private set; }

        [JsonProperty("sneakPeekEndedSoundName")]
        public string sneakPeekEndedSoundName { get; private set; }

        public override void StartService()
        {
            base.StartService();

            // Listen for changes in the promo info and update our state
            ((IJPClient)Client).Records.SneakPeekSlotFeature.OnChanged.AddListener(OnPromoInfoUpdated);

            // Add broadcaster methods for promo state changes.
            ((ISGBroadcaster)Client).Add<SneakPeekUnlockedEvent>(HandlePromoUnlockedEvent, 0);
            ((ISGBroadcaster)Client).Add<SneakPeekStartedEvent>(HandlePromoStartedEvent, 0);
            ((ISGBroadcaster)Client).Add<GameStateChangeEvent>(HandleGameStateChange, 0);
            ((ISGBroadcaster)Client).Add<SneakPeekEndedEvent>(HandlePromoEndedEvent, 0);

            oldSneakPeekData = new JPSneakPeekSlotFeature();
            bShowSneakPeekPopup = false;
            bShowEndedPopup = false;
            bIsPlaying5SecondWarning = false;
        }

        protected override void OnDestroy()
        {
            if (Client != null)
            {
                // Remove broadcaster methods for promo state changes.
                ((ISGBroadcaster)Client).Remove<SneakPeekUnlockedEvent>(HandlePromoUnlockedEvent);
                ((ISGBroadcaster)Client).Remove<SneakPeekStartedEvent>(HandlePromoStartedEvent);
                ((ISGBroadcaster)Client).Remove<GameStateChangeEvent>(HandleGameStateChange);
                ((ISGBroadcaster)Client).Remove<SneakPeekEndedEvent>(HandlePromoEndedEvent);

                // During destruction the records or this record may already be gone, so the
                // listener is removed only when both exist.
                if (Client.Records != null && Client.Records.SneakPeekSlotFeature != null)
                {
                    Client.Records.SneakPeekSlotFeature.OnChanged.RemoveListener(OnPromoInfoUpdated);
                }
            }

            base.OnDestroy();
        }

        private void Update()
        {
            if (!bShowEndedPopup && Client != null)
            {
                if (!bIsPlaying5SecondWarning && GetPlayerPromoSecondsRemaining() == 5)
                {
                    bIsPlaying5SecondWarning = true;
                    PlaySneakPeekExpirationWarning();
                }

                // oldSeconds > 0 keeps the first frame, or a record that arrives already at zero,
                // from firing. If the game is outside the lobby and slot on that frame, the end is
                // not signalled from here.
                if (GetPlayerPromoSecondsRemaining() == 0 && IsPlayerPromoEnabled() && IsPromoGameIDValid() && GetPlayerPromoTargetXP() > 0 && oldSeconds > 0)
                {
                    if (Client.CurrentState == GameState.LobbyScreen || Client.CurrentState == GameState.Slot)
                    {
                        bShowEndedPopup = true;
                        Broadcast(new SneakPeekEndedEvent());

                        // Cleared so that a later promo can play the warning again.
                        bIsPlaying5SecondWarning = false;
                    }
                }
                oldSeconds = GetPlayerPromoSecondsRemaining();
            }
        }

        public JPSneakPeekSlotFeature GetPromoSlotInfo()
        {
            return Client.Records.SneakPeekSlotFeature.Value;
        }

        public int GetExtraDataHours()
        {
            return Client.Records.SneakPeekSlotFeature.Value.ExtraData.hours;
        }

        public int GetPlayerPromoGameID()
        {
            return Client.Records.SneakPeekSlotFeature.Value.UnlockGameId;
        }

        public long GetPlayerPromoXP()
        {
            return Client.Records.SneakPeekSlotFeature.Value.UnlockXp;
        }

        public long GetPlayerPromoTargetXP()
        {
            return Client.Records.SneakPeekSlotFeature.Value.UnlockXpTarget;
        }

        public bool IsPlayerPromoEnabled()
        {
            // A missing record reads as disabled.
            if (Client.Records.SneakPeekSlotFeature != null)
            {
                return Client.Records.SneakPeekSlotFeature.Value.Enabled;
            }
            else
            {
                return false;
            }
        }

        public int GetPlayerPromoSecondsRemaining()
        {
            // Elapsed real time is truncated to whole seconds. Example: 120 seconds received at
            // 50.0, read at 80.7, gives 30 elapsed and 90 remaining. With no record yet, both
            // values are 0 and the result is 0.
            int secondsElapsedSinceRecordArrived = (int)(Time.realtimeSinceStartup - fPromoSecondsArrived);

            if (iPromoSecondsRemaining <= secondsElapsedSinceRecordArrived)
            {
                return 0;
            }
            else
            {
                return iPromoSecondsRemaining - secondsElapsedSinceRecordArrived;
            }
        }

        public string ConvertPromoSecondsToHMS()
        {
            int promoSecondsRemaining = GetPlayerPromoSecondsRemaining();

            if (promoSecondsRemaining > 0)
            {
                int hours, minutes, seconds;

                // Hours come from TotalHours, so they don't wrap at a day and aren't padded.
                // Example: 90061 seconds gives "25:01:01", and 3661 gives "1:01:01".
                TimeSpan ts = TimeSpan.FromSeconds(promoSecondsRemaining);

                hours = (int)ts.TotalHours;
                minutes = ts.Minutes;
                seconds = ts.Seconds;

                string timeAsString = hours.ToString() + ":" + minutes.ToString("00") + ":" + seconds.ToString("00");

                return timeAsString;
            }
            else
            {
                return "00:00:00";
            }
        }

        /// <summary>
        /// Is the promo started and available, it doesn't mean the player has unlocked it yet.
        /// </summary>
        /// <returns></returns>
        public bool IsPromoActive()
        {
            // All four must hold, so a promo whose time ran out is inactive even while the record
            // is still enabled.
            if (IsPlayerPromoEnabled()
                && IsPromoGameIDValid()
                && GetPlayerPromoTargetXP() > 0
                && GetPlayerPromoSecondsRemaining() > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool IsPromoGameIDValid()
        {
            if (GetPlayerPromoGameID() > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool IsPromoSlotUnlocked()
        {
            // XP of -1 counts as unlocked. Otherwise XP must reach a non-zero target with non-zero
            // XP: 1000 of 1000 is unlocked, 0 of 0 is not.
            if (GetPlayerPromoXP() == -1 || 
                (GetPlayerPromoXP() >= GetPlayerPromoTargetXP() && GetPlayerPromoXP() != 0 && GetPlayerPromoTargetXP() != 0)
                )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public float CalculatePromoUnlockProgress()
        {
            if (GetPlayerPromoXP() == 0)
            {
                return 0;
            }
            else
            {
                // Example: 250 of 1000 gives 0.25. The result is not capped, so 1500 of 1000 gives
                // 1.5.
                return ((float)GetPlayerPromoXP()) / ((float)GetPlayerPromoTargetXP());
            }
        }

        public int ConvertExtraDataHoursToSeconds()
        {
            // Example: 2 hours gives 7200.
            return (int)TimeSpan.FromHours(GetExtraDataHours()).TotalSeconds;
        }

        public void PlaySneakPeekExpirationWarning()
        {
            StartCoroutine(CRPlaySneakPeekExpirationWarning());
        }

        IEnumerator CRPlaySneakPeekExpirationWarning()
        {
            int secondsPassed = 0;
            // Yields once a second, five times, so it runs about five seconds in all.
            while (secondsPassed < 5)
            {
                secondsPassed += 1;
                yield return new WaitForSeconds(1.0f);
            }
        }

        public string AddSlotIcon(GameObject parent)
        {
            // Instantiates the Tier2 icon of the promo game under parent and returns the asset
            // name it used.
            int gameID = Client.SneakPeekFeatureService.GetPlayerPromoGameID();

            string assetName = JPUtils.GetSlotIconAssetName(gameID, SlotIconTier.Tier2);

            GameObject iconObj = Client.Assets.CreateInstance<GameObject>(JPUtils.GetSlotIconAssetName(gameID, SlotIconTier.Tier2));
            JPUtils.PopulateSlotImage(iconObj, parent);

            return assetName;
        }

        protected virtual void OnPromoInfoUpdated(JPSneakPeekSlotFeature sneakPeek)
        {
            fPromoSecondsArrived = Time.realtimeSinceStartup;
            // Both are stored before the checks below, so IsPromoActive in the unlock branch uses
            // the new seconds.
            iPromoSecondsRemaining = sneakPeek.SecondsRemaining;

            // Start: the previous record had no game (-1), no target and no time, and the new one
            // has all three, with zero XP and enabled. In the lobby or a slot the start is
            // announced at once; otherwise bShowSneakPeekPopup defers it to the lobby.
            bool promoStartSoonHasChanged = oldSneakPeekData.UnlockGameId == -1 && sneakPeek.UnlockGameId > 0
                                         && oldSneakPeekData.UnlockXpTarget == 0 && sneakPeek.UnlockXpTarget > 0
                                         && oldSneakPeekData.SecondsRemaining == 0 && sneakPeek.SecondsRemaining > 0 && sneakPeek.UnlockXp == 0 && sneakPeek.Enabled;
            // Unlock: XP reached the target or is -1, while ExtraData.hours equals the whole hours
            // left. With 2 hours that holds while SecondsRemaining is 7200 to 10799. It is only
            // checked in a slot.
            bool promoStarted = oldSneakPeekData.UnlockXp < sneakPeek.UnlockXpTarget && sneakPeek.Enabled && sneakPeek.ExtraData.hours == sneakPeek.SecondsRemaining / 3600 && this.Client.CurrentState == GameState.Slot
                                && (sneakPeek.UnlockXp >= sneakPeek.UnlockXpTarget || sneakPeek.UnlockXp == -1);
            // End: time ran out and XP went from positive to -1. bShowEndedPopup keeps this branch
            // and Update from both announcing it.
            bool promoEnded = oldSneakPeekData.SecondsRemaining > 0 && sneakPeek.SecondsRemaining <= 0 && oldSneakPeekData.UnlockXp > 0 && sneakPeek.UnlockXp == -1;

            // The branches are exclusive, so only the first matching case acts.
            if (promoStartSoonHasChanged)
            {
                if (Client.CurrentState == GameState.LobbyScreen || Client.CurrentState == GameState.Slot)
                {
                    Broadcast(new SneakPeekStartedEvent());
                }
                else
                {
                    bShowSneakPeekPopup = true;
                }
            }
            else if (promoStarted)
            {
                if (IsPromoActive())
                {
                    Broadcast(new SneakPeekUnlockedEvent());
                }
            }
            else if (promoEnded)
            {
                if (!bShowEndedPopup && (Client.CurrentState == GameState.LobbyScreen || Client.CurrentState == GameState.Slot))
                {
                    bShowEndedPopup = true;
                    Broadcast(new SneakPeekEndedEvent());
                };
            }

            // deep copy the variable to prepare for next item.
            string inJson = JsonConvert.SerializeObject(sneakPeek);
            // Because the copy is a JSON round trip, only the members that JPSneakPeekSlotFeature
            // serializes are kept for the next comparison.
            oldSneakPeekData = JsonConvert.DeserializeObject<JPSneakPeekSlotFeature>(inJson);
        }

        public void HandleGameStateChange(GameStateChangeEvent evt)
        {
            // The new state is read from Client.CurrentState, not from the event.
            if (Client.Records.SneakPeekSlotFeature.Value.Enabled)
            {
                // refresh info on the screen transisions to lobby and slot.
                // lobby state and information was received and not congragulated user.
                if (IsPromoActive() && !IsPromoSlotUnlocked() && Client.CurrentState == GameState.LobbyScreen && GetPlayerPromoXP() == 0)
                {
                    // Only load the popup one time.
                    if (bShowSneakPeekPopup)
                    {
                        LoadSneakPeekAssets(sneakPeekStartedPopupName);
                        bShowSneakPeekPopup = false;
                    }
                }
                // the user entered a slot game after getting the 0 xp but not congragulated and info hasn't been received.
                else if (((Client.SneakPeekFeatureService.IsPromoActive() && !Client.SneakPeekFeatureService.IsPromoSlotUnlocked()
                    && Client.SneakPeekFeatureService.GetPlayerPromoXP() == 0
                    && Client.CurrentState == GameState.Slot)
                    || (Client.SneakPeekFeatureService.IsPromoSlotUnlocked() && IsPromoActive() && Client.CurrentState == GameState.Slot)))
                {
                    // In a slot with the promo active, and either not unlocked at zero XP or
                    // already unlocked, an informational drawer is queued each time this runs. The
                    // popup manager's duplicate check decides whether a repeat is dropped.
                    JPDrawerData data = new JPDrawerData(null, "SystemDrawerDownSound", "SystemDrawerUpSound", null);
                    this.Client.PopupManager.AddPopup(new JPDrawerRequest(data, "SneakPeekInformationalPopup"));
                }
            }
        }

        public void HandlePromoUnlockedEvent(SneakPeekUnlockedEvent evt)
        {
            if (Client.Records.SneakPeekSlotFeature.Value.Enabled == true)
            {
                LoadSneakPeekAssets(sneakPeekUnlockedPopupName);
            }
        }

        public void HandlePromoStartedEvent(SneakPeekStartedEvent evt)
        {
            if (Client.Records.SneakPeekSlotFeature.Value.Enabled == true)
            {
                LoadSneakPeekAssets(sneakPeekStartedPopupName);
            }
        }

        public void HandlePromoEndedEvent(SneakPeekEndedEvent evt)
        {
            if (Client.Records.SneakPeekSlotFeature.Value.Enabled == true)
            {
                // In a slot the configured ended popup is shown; elsewhere a text drawer says the
                // promo has ended.
                if (Client.CurrentState == GameState.Slot)
                {
                    LoadSneakPeekAssets(sneakPeekEndedPopupName);
                }
                else
                {
                    JPDrawerData data = new JPDrawerData("Sneak Peek has ended", "SystemDrawerDownSound", "SystemDrawerUpSound", null);
                    this.Client.PopupManager.AddPopup(new JPDrawerRequest(data, "DrawerPopup"));
                }
            }
        }

        private void LoadSneakPeekAssets(string popupName)
        {
            int gameID = Client.SneakPeekFeatureService.GetPromoSlotInfo().UnlockGameId;
            // Non-unique, so this request never makes the manager reject a later one with the same
            // name. The promo icon is loaded as an extra asset so the popup can show it and
            // CleanUpPopup can release it.
            JPPopupRequest request = new JPPopupRequest(popupName, PopupPriority.Standard, JPPopupType.General, false, 
                    JPUtils.GetSlotIconAssetName(gameID, SlotIconTier.Tier2));
            Client.PopupManager.AddPopup(request);
        }
    }
}
