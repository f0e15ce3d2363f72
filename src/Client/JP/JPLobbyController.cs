/*
 * Sets up and tears down the lobby screen. Awake marks the lobby state, registers slot-load and
 * old-downtown handlers and broadcasts a lobby load request. Start registers more handlers,
 * instantiates both tracks and both bars, may show the hot offer store and a slot-unlock popup,
 * starts tournament updates and broadcasts that the lobby loaded. A slot load request or lobby
 * request destroys the lobby, and OnDestroy removes every handler. It also counts slot downloads
 * and toggles lobby pieces from the old-downtown flag and a monopoly unlock value.
 */
using System.Linq;
using RENNOTIA.Client;
using UnityEngine;
using NLog;
using System.Collections.Generic;
using RENNOTIA.Client.JP;
using System;
using GameObject = UnityEngine.GameObject;
using Object = UnityEngine.Object;

namespace RENNOTIA.Client.JP
{
  public class JPLobbyController : JPMonoBehaviour
  {
      public string LobbyTopBarName;
      public string LobbyBottomBarName;
      public string SlotTrackName;
      public string DailyBonusName;
      public string OldDowntownSlotTrackName;

      [SerializeField] GameObject LobbyBackground;
      [SerializeField] GameObject OldDownTownBackground;
      [SerializeField] Animator animator;
    GameObject LobbyTopBarGO;
    GameObject LobbyBottomBarGO;
    GameObject SlotTrackGO;
    GameObject OldDowntownSlotTrackGO;

    bool  bDisplayingFreemont = false;
    private int _NumSlotsDownloading;
    public int NumSlotsDownloading
    {
      get { return _NumSlotsDownloading; }
      set { _NumSlotsDownloading = value; }
    }

    protected override void Awake()
    {
      base.Awake();

      // Set before the broadcast below, so whatever handles JPLobbyLoadRequestEvent already sees
      // LobbyScreen.
      Client.CurrentState = GameState.LobbyScreen;
      Client.Add<JPSlotLoadRequestEvent>(HandleSlotLoadRequest, uint.MaxValue);
	  Client.Add<OldDowntownTransitionEvent>(HandleOldDowntownTransitionEvent, uint.MaxValue);      
      Client.Broadcast(new JPLobbyLoadRequestEvent());
    }

		public virtual void Start()
		{
		  	Client.Add<LobbyRequest>(HandleLobbyRequest, uint.MaxValue);
			Client.Add<MinigameFeatureEvent>(MinigameFeatureEventHandler, uint.MaxValue);
			Client.Add<SlotDownloadStartedEvent>(HandleSlotDownloadStartedEvent, uint.MaxValue);
			Client.Add<SlotDownloadCompletedEvent>(HandleSlotDownloadCompletedEvent, uint.MaxValue);
			// InstantiateUIAsset fills each out field. The old downtown track is then shown only
			// if bDisplayingFreemont is already true.
			InstantiateUIAsset(SlotTrackName, transform, false, true, out SlotTrackGO);
			InstantiateUIAsset(OldDowntownSlotTrackName, transform, false, true, out OldDowntownSlotTrackGO);
			OldDowntownSlotTrackGO.SetActive(bDisplayingFreemont);
			InstantiateUIAsset(LobbyBottomBarName, transform, false, true, out LobbyBottomBarGO);
			InstantiateUIAsset(LobbyTopBarName, transform, false, true, out LobbyTopBarGO);
			if(Client.Records.HotOffer.Value.Enabled)
			{
				Client.StoreService.ShowStore(JPStoreTypes.HotOfferLaunch);
			}

			// The unlock popup shows only on levels divisible by 5 that list unlocked slots, and
			// not when returning from a slot. For example, level 10 with UnlockSlot [3, 7] queues
			// a popup for slots 3 and 7, while level 12 queues nothing.
			if(Client.Records.LevelUp.Value.Level % 5 == 0 && 
				Client.Records.LevelUp.Value.UnlockSlot != null && 
				Client.Records.LevelUp.Value.UnlockSlot.Length > 0
				&& Client.PreviousState != GameState.Slot)
			{
			  List<int> tempSlots = Client.Records.LevelUp.Value.UnlockSlot.ToList();
			  SlotUnlockData data = new SlotUnlockData(tempSlots, true, null);
			  Client.PopupManager.AddPopup(new SlotUnlockPopupRequest(data, "SlotUnlockPopup"));
			}

			Client.PopupManager.PausePopups(false);
			Client.TournamentService.StartUpdates();
			Client.Broadcast(new LobbyLoadedEvent());
		}

		private void HandleSlotLoadRequest (JPSlotLoadRequestEvent evt)
		{
			// Destroying this object runs OnDestroy, which removes all of this controller's
			// handlers.
			Object.Destroy(gameObject);
		}

    public void HandleSlotDownloadStartedEvent(SlotDownloadStartedEvent evt)
    {
      // The count rises on each download start and falls on each completion; this class only logs
      // it.
      NumSlotsDownloading++;
      Debug.Log("[JPLobbyController] - HandleSlotDownloadStartedEvent: NumSlotsDownloading = " + NumSlotsDownloading);
      
    }

    public void HandleSlotDownloadCompletedEvent(SlotDownloadCompletedEvent evt)
    {
      NumSlotsDownloading--;
      Debug.Log("[JPLobbyController] - HandleSlotDownloadCompletedEvent: NumSlotsDownloading = " + NumSlotsDownloading);
    }


		public virtual  void OnDestroy()
		{
			Client.Remove<JPSlotLoadRequestEvent>(HandleSlotLoadRequest);
			Client.Remove<OldDowntownTransitionEvent>(HandleOldDowntownTransitionEvent);

			Client.Remove<LobbyRequest>(HandleLobbyRequest);
			Client.Remove<MinigameFeatureEvent>(MinigameFeatureEventHandler);
			Client.Remove<SlotDownloadStartedEvent>(HandleSlotDownloadStartedEvent);
			Client.Remove<SlotDownloadCompletedEvent>(HandleSlotDownloadCompletedEvent);
		}

		public void HandleOldDowntownTransitionEvent(OldDowntownTransitionEvent evt)
		{
			// Stored so that later monopoly unlock events can choose between the standard and old
			// downtown pieces.
			bDisplayingFreemont = evt.bEnteringOldDowntown;
			if(evt.bEnteringOldDowntown)
			{
				animator.SetTrigger("ToFremont");
			}
			else
			{
				animator.SetTrigger("LeaveFremont");
			}
		}

        /// <summary>
        /// A lobby button's call: queues the popup of that name.
        /// </summary>
        public void ShowPopup(string popupName)
        {
            Client.PopupManager.AddPopup(new JPPopupRequest(popupName, PopupPriority.Standard, JPPopupType.General));
        }

        protected void HandleLobbyRequest(LobbyRequest e)
        {
            Object.Destroy(gameObject);
        }


    protected void MinigameFeatureEventHandler(MinigameFeatureEvent e)
    {
        if (e.feature == "monopoly"
                && e.action == MinigameAction.Unlock)
        {
            // Lobby pieces show only when the unlock value is 2 or above. A value of 1 hides both
            // backgrounds, both tracks and the bottom bar. A value of 2 shows the bottom bar plus
            // either the standard or the old downtown background and track, depending on
            // bDisplayingFreemont.
            bool newValue = (e.value >= 2);
            // Each piece is tested with Unity's object-to-bool conversion, which skips unassigned
            // or destroyed objects.
            if (LobbyBackground)
            {
                LobbyBackground.SetActive(!bDisplayingFreemont && newValue);
            }
            if (LobbyBottomBarGO)
            {
                LobbyBottomBarGO.SetActive(newValue);
            }
            if (SlotTrackGO)
            {
                SlotTrackGO.SetActive(!bDisplayingFreemont && newValue);
            }
            if (OldDowntownSlotTrackGO)
            {
              OldDowntownSlotTrackGO.SetActive(bDisplayingFreemont && newValue);
            }

		  		if(OldDownTownBackground)
		  		{
		     	  OldDownTownBackground.SetActive(bDisplayingFreemont && newValue);
		  		}
        }
    }
  }
}
