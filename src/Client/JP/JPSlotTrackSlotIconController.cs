/*
 * Drives one game icon on a slot track. Setup stores the game data, creates the icon asset for its
 * id and tier, and hands it to SlotIconPrefabLoaded. That method pins the image in its cell, looks
 * up the game's download info, and recomputes the lock on Fremont-style tracks. It then shows the
 * lock overlay, the download overlay, or a darkened disabled icon. A click runs HandleOnClicked
 * after the click sound ends: a locked game opens its lock drawer, an undownloaded game starts its
 * download and follows it through the slotInfo events, and a downloaded game launches when no
 * download is running.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RENNOTIA.Foundation.Slot;


namespace RENNOTIA.Client.JP
{
    public class JPSlotTrackSlotIconController : JPMonoBehaviour
    {
        [SerializeField]
        private JPAudioSource clickSoundSource;

        private UnityEngine.Events.UnityAction<JPSlotData> OnSelected { get; set; }

        public JPSlotData data = null;

        public SlotIconTier mySlotIconTier = SlotIconTier.NotSet;
        /// <summary>
        /// UpdateLevelUnlockText reads this on every icon of the level group; each icon whose state
        /// isn't Locked adds to the unlock level.
        /// </summary>
        public SlotIconStates slotIconState = SlotIconStates.NotSet;
        public ElementType elementType;

		public JPSlotTrackLevelGroup myLevelGroup = null;

		private GameObject slotIconPrefabGO;
		private Image iconImageComponent;
        public Text gameNameText;
        public GameObject loadingOverlay;

        // State for locking
        public GameObject LockContainer;
        public GameObject LockHolder;
        public JPSlotTrackSlotOverlayLockController LockOverlay;

        // State for downloading
        public GameObject DownloadContainer;
        public GameObject DownloadHolder;
        public JPSlotTrackSlotOverlayDownloadController DownloadOverlay;
        public Sprite DownloadSprite;
        public Sprite DownloadQueuedSprite;

        private JPSlotTrackController slotTrackController;
        private JPLobbyController lobbyController;
        private SGSlotGameInfo slotInfo;

		/// <summary>
		/// In SlotIconPrefabLoaded, values 0, 1 and 2 pin the icon image to the left, center or
		/// right of its cell; any other value, including the default -1, leaves the image's anchors
		/// as the asset has them.
		/// </summary>
		public int posInLevelGroup = -1;
        
        // Modifies the locked level
        [System.NonSerialized]
        public int unlockLevel = -1;
                
        public string slotIconAssetIdentfier = string.Empty;
                
        /// <summary>
        /// Used as the red, green and blue multiplier on a locked or not-yet-downloaded icon; the
        /// default 1 shows it at full brightness.
        /// </summary>
        public float iconDimValue = 1;

		/// <summary>
		/// Only the y value is read: 0 anchors the image to the bottom of its cell and 2 to the
		/// top; other rows keep the asset's anchors.
		/// </summary>
		public Vector2 cellRoot = Vector2.zero;

        /// <summary>
        /// Set in SlotIconPrefabLoaded when the parent track is Fremont-style, then passed on to
        /// the lock overlay's HandleClick.
        /// </summary>
        bool bAmIFremont = false;
        protected override void Awake()
        {
            base.Awake();

            // Both overlays start hidden; SlotIconPrefabLoaded turns on at most one of them once
            // the lock and download state is known.
            if(LockContainer != null)
            {
                LockContainer.SetActive(false);
            }

            if(DownloadContainer != null)
            {
                DownloadContainer.SetActive(false);
            }            

            // The LevelUp listener is removed again in OnDestroy.
            this.Client.Records.LevelUp.Value.OnUpdated.AddListener(HandleLevelUp);
            ((ISGBroadcaster)this.Client).Add<JPFeatureSlotDownloadEvent>(HandleFeatureSlotDownloadEvent, uint.MaxValue);
            // Every click starts its own coroutine, so each click acts only after its own click
            // sound has finished.
            GetComponent<Button>().onClick.AddListener(() => StartCoroutine(HandleOnClicked()));
        }
                
		/// <summary>
		/// Once the game's content is cached, the download overlay is hidden on the first frame it
		/// is still active; DownloadOverlay must be assigned whenever slotInfo is non-null.
		/// </summary>
		void Update()
		{
            if(slotInfo != null && slotInfo.IsCached)
            {
                if(DownloadOverlay.gameObject.activeSelf)
                {                    
                    DownloadOverlay.gameObject.SetActive(false);                    
                }
            }
		}        

        public void HandleLevelUp()
        {            
        }

        /// <summary>
        /// Detaches from the slotInfo held in the shared SGSlotGameDefinitions table, so its
        /// download events no longer call into this destroyed icon.
        /// </summary>
        void OnDestroy()
        {
            if (data != null)
            {
                this.Client.Records.LevelUp.Value.OnUpdated.RemoveListener(HandleLevelUp);
                data.IsSlotLocked.OnChanged.RemoveListener(HandleUnlockStateChange);
            }

            if (slotInfo != null)
            {
                slotInfo.OnStarted.RemoveListener(HandleSlotDownloadStarted);
                slotInfo.OnProgress.RemoveListener(HandleSlotDownloadProgress);
                slotInfo.OnComplete.RemoveListener(HandleSlotDownloadComplete);
                slotInfo.OnException.RemoveListener(HandleSlotDownloadException);
            }
        }

        /// <summary>
        /// Callers must set posInLevelGroup and cellRoot first, since SlotIconPrefabLoaded reads
        /// them during this call; data is stored before that call because the method reads data.Id.
        /// </summary>
        public void Setup(JPSlotData data, SlotIconTier tier, ElementType elementType)
        {
            this.data = data;

            gameNameText.text = data.Name;

            mySlotIconTier = tier;
            this.elementType = elementType;

			slotIconAssetIdentfier = JPUtils.GetSlotIconAssetName(data.Id, mySlotIconTier);
			slotIconPrefabGO = ((ISGClient)this.Client).Assets.CreateInstance<GameObject>(slotIconAssetIdentfier);

            SlotIconPrefabLoaded(slotIconPrefabGO);

            // Attached only after SlotIconPrefabLoaded returns, so that method's own assignment of
            // IsSlotLocked doesn't reach HandleUnlockStateChange.
            data.IsSlotLocked.OnChanged.AddListener(HandleUnlockStateChange);
        }

        private void SlotIconPrefabLoaded(GameObject go)
        {   
            // The icon must sit under a JPSlotTrackPanelController, whose field is read without a
            // null check; the lobby controller may be missing and is needed only when a downloaded
            // game is clicked.
            slotTrackController = this.transform.GetComponentInParent<JPSlotTrackPanelController>().slotTrackController;            
            lobbyController = this.transform.GetComponentInParent<JPLobbyController>();

            // TryGetValue leaves slotInfo null for an id without download info; that disables the
            // button here and later darkens the icon.
            SGSlotGameDefinitions.Instance.TryGetValue(data.Id, out slotInfo);

            if(slotInfo == null)
            {
                Debug.Log("NO DOWNLOAD INFO");
                this.gameObject.GetComponent<Button>().interactable = false;
            }
            else
            {   
                this.gameObject.GetComponent<Button>().interactable = true;
            }

			// Anchors and pivot move together, so the Tier3 vertical stretch grows away from the
			// pinned edge. Example: cellRoot.y 0 with posInLevelGroup 2 gives anchors and pivot
			// (1, 0), pinning the image to the bottom-right corner so its 1.15 height scale
			// extends upward.
			if (elementType == ElementType.LevelGroup || elementType == ElementType.Slot)
            {
                Image scalableImage = go.GetComponent<Image>();

				if (mySlotIconTier == SlotIconTier.Tier3)
                {
					scalableImage.rectTransform.localScale = new Vector3 (1F, 1.15F, 1F);
                }
                                
				if (cellRoot.y == 0F)
                {
					if (posInLevelGroup == 0)
                    {
						scalableImage.rectTransform.anchorMin = new Vector2 (0F, 0F);
						scalableImage.rectTransform.anchorMax = new Vector2 (0F, 0F);
						scalableImage.rectTransform.pivot = new Vector2 (0F, 0F);
					} 
				    else if (posInLevelGroup == 1)
                    {
						scalableImage.rectTransform.anchorMin = new Vector2 (0.5F, 0F);
						scalableImage.rectTransform.anchorMax = new Vector2 (0.5F, 0F);
						scalableImage.rectTransform.pivot = new Vector2 (0.5F, 0F);
					} 
				    else if (posInLevelGroup == 2)
                    {
						scalableImage.rectTransform.anchorMin = new Vector2 (1F, 0F);
						scalableImage.rectTransform.anchorMax = new Vector2 (1F, 0F);
						scalableImage.rectTransform.pivot = new Vector2 (1F, 0F);
					}
				} 
                else if (cellRoot.y == 2F)
                {  
					if (posInLevelGroup == 0)
                    {
						scalableImage.rectTransform.anchorMin = new Vector2 (0F, 1F);
						scalableImage.rectTransform.anchorMax = new Vector2 (0F, 1F);
						scalableImage.rectTransform.pivot = new Vector2 (0F, 1F);
					} 
				    else if (posInLevelGroup == 1)
                    {
						scalableImage.rectTransform.anchorMin = new Vector2 (0.5F, 1F);
						scalableImage.rectTransform.anchorMax = new Vector2 (0.5F, 1F);
						scalableImage.rectTransform.pivot = new Vector2 (0.5F, 1F);
					} 
				    else if (posInLevelGroup == 2)
                    {
						scalableImage.rectTransform.anchorMin = new Vector2 (1F, 1F);
						scalableImage.rectTransform.anchorMax = new Vector2 (1F, 1F);
						scalableImage.rectTransform.pivot = new Vector2 (1F, 1F);
					}
				}
			}            

            // On a Fremont-style track the lock comes from the Fremont feature record and replaces
            // any earlier IsSlotLocked value, such as the unlock-all setting. An id in lockedIds
            // gets FBUnlock, otherwise an id in unlocks_on.unavailable gets ComingSoon, and any
            // other id ends up unlocked.
            if (slotTrackController != null && slotTrackController.bIsFreemont)
            {
                JPFremontStreetFeature fremontStreetFeature = Client.Records.FremontStreetFeature.Value;
                bAmIFremont = true;
                bool bIsATag = false;
 
                for (int i = 0; i < fremontStreetFeature.lockedIds.Length; i++)
                {
                    if(data.Id == fremontStreetFeature.lockedIds[i])
                    {                        
                        LockOverlay.myUnlockType = SlotIconLockType.FBUnlock;
                        bIsATag = true;
                        break;
                    }
                }

                if(bIsATag == false)
                {
                    for(int i = 0; i < fremontStreetFeature.unlocks_on.unavailable.Length; i++)
                    {
                        if (data.Id == fremontStreetFeature.unlocks_on.unavailable[i])
                        {
                            LockOverlay.myUnlockType = SlotIconLockType.ComingSoon;
                            bIsATag = true;
                            break;
                        }
                    }
                }

                data.IsSlotLocked.Value = bIsATag;

            }

            // Parenting with worldPositionStays false keeps the asset's local layout, and making
            // it the first child draws it behind this object's other children.
            go.transform.SetParent(transform, false);
            go.transform.SetAsFirstSibling();            
            loadingOverlay.SetActive(false);

            iconImageComponent = go.GetComponent<Image>();

            // At most one look is applied. A locked game shows the lock overlay dimmed, and an
            // unlocked but uncached game shows the download overlay dimmed. An unlocked game
            // without download info is darkened to 0.2 and disabled, while an unlocked, cached
            // game keeps full color.
            if (data.IsSlotLocked.Value == true)
            {
                if(LockContainer != null)
                {
                    LockContainer.SetActive(true);
                    // Moving the lock into the icon image makes it follow the image's anchoring
                    // and scale, and making it the last child draws it on top.
                    LockContainer.transform.SetParent(go.transform, false);

                    // Every tier except Tier1 gets the lock squashed to 85% height, while the
                    // download overlay below is squashed only for Tier3.
                    if (mySlotIconTier != SlotIconTier.Tier1)
                    {
                        LockContainer.transform.localScale = new Vector3(1f, .85f, 1f);
                    }

                    LockContainer.transform.SetAsLastSibling();
                }

                iconImageComponent.color = new Color(iconDimValue, iconDimValue, iconDimValue, 1.0f);                
            }
            else if(slotInfo != null && slotInfo.IsCached == false)
            {
                if (DownloadContainer != null)
                {
                    DownloadContainer.SetActive(true);
                    DownloadContainer.transform.SetParent(go.transform, false);

                    if (mySlotIconTier == SlotIconTier.Tier3)
                    {
                        DownloadContainer.transform.localScale = new Vector3(1f, .85f, 1f);
                    }
                }

                iconImageComponent = go.GetComponent<Image>();

                iconImageComponent.color = new Color(iconDimValue, iconDimValue, iconDimValue, 1.0f); 
            }
            else if (data.IsSlotLocked.Value == false && slotInfo == null)
            {
                this.gameObject.GetComponent<Button>().interactable = false;
                
                iconImageComponent = go.GetComponent<Image>();
                iconImageComponent.color = new Color(.2f, .2f, .2f, 1.0f);
            }
        }

        /// <summary>
        /// Waits until the click sound stops, then picks one branch from the lock state and
        /// slotInfo.IsCached; an unlocked icon with no slotInfo does nothing after the sound.
        /// </summary>
        public System.Collections.IEnumerator HandleOnClicked()
        {
            clickSoundSource.Play();
            while (clickSoundSource.audio.isPlaying)
            {
                yield return null;
            }

            if (data.IsSlotLocked.Value == true)
            {
                if(LockContainer != null)
                {
                    // Clicks while the lock overlay is already animating are ignored. A level-locked
                    // game also offers its unlock.
                    if (LockOverlay.myState == SlotIconInfoState.In)
                    {
                        LockOverlay.HandleClick(bAmIFremont);
                        if (LockOverlay.myUnlockType == SlotIconLockType.LevelUnlock)
                        {
                            this.Client.PopupManager.AddPopup(new SlotUnlockPopupRequest(new SlotUnlockData(new List<int> { data.Id }, lobbyController != null, null)));
                        }
                    }
                }
            }
            else if (slotInfo != null && slotInfo.IsCached == false)
            {
                Debug.Log("[JPSlotTrackSlotIconController] - STARTING DONWLOAD");

                Broadcast(new SlotDownloadStartedEvent());

                // A download that failed before starts again.
                if (slotInfo.Exception != null)
                {
                    slotInfo.Reset();
                }

                // Listeners go on before slotInfo is broadcast, so any download event raised while
                // that broadcast is handled already reaches this icon; the queued sprite stays
                // until HandleSlotDownloadStarted swaps it.
                slotInfo.OnStarted.AddListener(HandleSlotDownloadStarted);
                slotInfo.OnProgress.AddListener(HandleSlotDownloadProgress);
                slotInfo.OnComplete.AddListener(HandleSlotDownloadComplete);
                slotInfo.OnException.AddListener(HandleSlotDownloadException);

                DownloadOverlay.downloadIcon.GetComponent<Image>().sprite = DownloadQueuedSprite;
                Broadcast(slotInfo);

                // The button stays disabled until the download completes or fails, which keeps a
                // second click from subscribing the same handlers twice.
                this.gameObject.GetComponent<Button>().interactable = false;
            }
            else if (slotInfo != null && slotInfo.IsCached == true)
            {
                // A downloaded game launches only while no download is running; otherwise an error
                // popup with code 100 appears. lobbyController must be non-null on this path.
                if (lobbyController.NumSlotsDownloading == 0)
                {
                    SGAsyncRequestController loader = ((ISGClient)this.Client).Assets.CreateInstance<SGAsyncRequestController>("GenericSlotLoading");

                    // Two load requests are queued on the generic loader in this order: the game
                    // load request for this player and game, then the slot content load built from
                    // slotInfo.
                    loader.AddRequest(new JPGameLoadRequest(((ISGClient)this.Client).Player.ID, slotInfo.ID));
                    loader.AddRequest(SGSlotGameLoadRequest.CreateInstance(slotInfo));
                    Broadcast(new JPSlotLoadRequestEvent());
                }
                else
                {
                    this.Client.PopupManager.AddPopup(new JPErrorPopupRequest(new JPErrorPopupData(100, null, null)));
                }
            }
        }

		/// <summary>
		/// The lock container's visibility follows the passed value. When that value is false for a
		/// game that still needs downloading, the download overlay is shown instead and the dimming
		/// is applied again.
		/// </summary>
		void HandleUnlockStateChange(bool isUnlocked)
		{			
            LockContainer.SetActive(isUnlocked);
            
            if(slotInfo != null && isUnlocked == false && slotInfo.IsCached == false)
            {
                if (mySlotIconTier == SlotIconTier.Tier3)
                {
                    // For Tier3 icons this moves the whole icon to the front of its siblings, so
                    // it is drawn first, beneath the others.
                    this.transform.SetAsFirstSibling();
                }
                
                DownloadContainer.SetActive(true);
                LockContainer.SetActive(false);

                if(iconImageComponent != null)
                {
					iconImageComponent.color = new Color(iconDimValue, iconDimValue, iconDimValue, 1f); 
                }
            }
		}

        public void HandleFeatureSlotDownloadEvent(JPFeatureSlotDownloadEvent evt)
        {
            Debug.Log("[JPSlotTrackSlotIconController] - HandleFeatureSlotDownloadEvent() - ID: " + evt.FeatureSlotInfo.ID);

            if (slotInfo != null && slotInfo.ID == evt.FeatureSlotInfo.ID)
            {
                Debug.Log("MATCH!!");
            }
        }

        /// <summary>
        /// Runs when the download actually begins: slides the progress drawer out and replaces the
        /// queued sprite with the active download sprite.
        /// </summary>
        private void HandleSlotDownloadStarted()
        {            
            DownloadOverlay.HandleClick();
            DownloadOverlay.downloadIcon.GetComponent<Image>().sprite = DownloadSprite;            
        }

        private void HandleSlotDownloadProgress(float progress)
        {
            // The raw progress value is written to the slider, so what it shows depends on the
            // slider's min and max.
            DownloadOverlay.progress.value = progress;
        }

        /// <summary>
        /// Restores full color and re-enables the button, then unhooks from slotInfo so later
        /// events on the shared object don't reach this icon.
        /// </summary>
        private void HandleSlotDownloadComplete()
        {
            DownloadContainer.SetActive(false);
            iconImageComponent.color = new Color(1f, 1f, 1f, 1.0f);

            this.gameObject.GetComponent<Button>().interactable = true;

            slotInfo.OnStarted.RemoveListener(HandleSlotDownloadStarted);
            slotInfo.OnProgress.RemoveListener(HandleSlotDownloadProgress);
            slotInfo.OnComplete.RemoveListener(HandleSlotDownloadComplete);
            slotInfo.OnException.RemoveListener(HandleSlotDownloadException);

            Broadcast(new SlotDownloadCompletedEvent());
        }

        private void HandleSlotDownloadException(Exception e)
        {
            // Failure clears the overlay and re-enables the button just like completion, so a new
            // click takes the download branch again, where the stored exception triggers
            // slotInfo.Reset().
            this.LogException(e);

            DownloadContainer.SetActive(false);
            iconImageComponent.color = new Color(1f, 1f, 1f, 1.0f);

            this.gameObject.GetComponent<Button>().interactable = true;

            slotInfo.OnStarted.RemoveListener(HandleSlotDownloadStarted);
            slotInfo.OnProgress.RemoveListener(HandleSlotDownloadProgress);
            slotInfo.OnComplete.RemoveListener(HandleSlotDownloadComplete);
            slotInfo.OnException.RemoveListener(HandleSlotDownloadException);

            Broadcast(new SlotDownloadCompletedEvent());
        }

        /// <summary>
        /// Adds 5 levels to the current unlockLevel for every icon in the group whose state isn't
        /// Locked, this icon included, so repeated calls keep adding. Example: unlockLevel 10 with
        /// two of three icons not Locked gives 10 + 5 × 2 = 20; from the default -1 it gives 9.
        /// </summary>
        public void UpdateLevelUnlockText()
        {
            if (myLevelGroup == null || myLevelGroup.icons == null)
                return;

            var levelIncrement = 5;
            var numUnlocked = 0;

            foreach (JPSlotTrackSlotIconController slotIconController in myLevelGroup.icons)
            {
                if (slotIconController.slotIconState != SlotIconStates.Locked)
                {
                    numUnlocked++;
                }
            }
       
            unlockLevel += (levelIncrement * numUnlocked);

            LockOverlay.lvlText.text = unlockLevel.ToString();             
        }
    } 
}
