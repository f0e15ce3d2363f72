/*
 * Builds and drives a sliding sidebar. JPSidebarContentsController holds content objects under its
 * own transform, and JPSidebarController pairs each content with a tab, loads content from
 * providers and opens or closes the panel through Animator bools. Start registers the tournament
 * service as the one provider, subscribes to dashboard, paychart, minigame and tournament-enabled
 * events, and runs the Load coroutine; OnDestroy removes the same listeners. Providers report
 * completion through a callback, and the coroutines wait one frame at a time until it fires. On
 * 16:10 and 16:9 screens the tabs are hidden and the Animator's LockOpen bool is set, which
 * silences the tab sounds.
 */
namespace RENNOTIA.Client.JP
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Events;

    /// <summary>
    /// Keeps the list of objects shown in the sidebar and makes each one a child of this object.
    /// </summary>
    public class JPSidebarContentsController : JPMonoBehaviour
    {
        [SerializeField]
        private List<GameObject> sidebarContents;

        public JPSidebarContentsController() { }

        /// <summary>
        /// Adds to the list and then reparents; the list must already exist, because Add on a null
        /// list throws. SetParent with worldPositionStays false keeps the content's local position
        /// and scale, so it is laid out relative to the sidebar.
        /// </summary>
        public void AddContents(GameObject content)
        {
            this.SidebarContents.Add(content);
            content.gameObject.transform.SetParent(base.gameObject.transform, false);
        }

        public virtual void Start()
        {
            // Keeps the serialized contents and those added before Start.
            this.SidebarContents = this.SidebarContents ?? new List<GameObject>();
        }

        public List<GameObject> SidebarContents
        {
            get
            {
                return this.sidebarContents;
            }
            protected set
            {
                this.sidebarContents = value;
            }
        }
    }

    /// <summary>
    /// Start reads the CanvasGroup that this attribute guarantees, and the visibility handlers fade
    /// the whole sidebar through its alpha.
    /// </summary>
    [RequireComponent(typeof(CanvasGroup))]
    public class JPSidebarController : JPMonoBehaviour, IJPSidebarController
    {
        /// <summary>
        /// Colliders gathered from children once Load has finished. Until then it is null, which is
        /// why both visibility handlers check it before looping.
        /// </summary>
        protected Collider2D[] SlotInputBlockers { get; private set; }

        [SerializeField]
        private JPSidebarContentsController contents;
        /// <summary>
        /// Created in Start with only the tournament service; Load walks it in order, and
        /// LoadSidebar searches it for a matching provider.
        /// </summary>
        private List<IJPSidebarContentProvider> contentProviders;
        /// <summary>
        /// Set to closed in Start. EnterState compares requests against it, so asking for the
        /// current state does nothing.
        /// </summary>
        protected SidebarState CurrentState { get; set; }
        protected CanvasGroup CanvasGroup { get; set; }
        [SerializeField]
        private string prefabName;
        [SerializeField]
        private JPSidebarTabController tabs;
        [SerializeField]
        private AudioSource tabOutSound;
        [SerializeField]
        private AudioSource tabInSound;

        /// <summary>
        /// Sends the content to the contents controller and the tab to the tab controller, and each
        /// is parented under its controller.
        /// </summary>
        public void AddSidebarContent(GameObject sidebarContent, JPSidebarTab sidebarTab)
        {
            this.Contents.AddContents(sidebarContent);
            this.Tabs.AddTab(sidebarTab);
        }

        /// <summary>
        /// Asks each provider in turn for its content and yields one frame at a time until that
        /// provider's callback sets complete, so providers load one after another. If a callback
        /// never fires, the coroutine keeps waiting and the blocker collection and tab hiding below
        /// never run.
        /// </summary>
        protected System.Collections.IEnumerator Load()
        {
            foreach (IJPSidebarContentProvider provider in this.ContentProviders)
            {
                bool complete = false;
                provider.SidebarContent(this, delegate () {
                    complete = true;
                });
                while (complete == false)
                {
                    yield return null;
                }
            }
            // Runs after every provider has finished, so colliders on content added while loading
            // are included.
            this.SlotInputBlockers = this.GetComponentsInChildren<Collider2D>();
            SGAspectRatio ratio = SGSingleton<SGUtils>.Instance.CurrentAspectRatio;
            // These are the same ratios for which Start sets LockOpen, so the tabs are hidden
            // whenever the sidebar is locked open.
            if (ratio == SGAspectRatio.Aspect16by10 || ratio == SGAspectRatio.Aspect16by9)
            {
                this.Tabs.HideTabs();
            }
        }

        /// <summary>
        /// Requests the opposite of CurrentState. EnterState can still ignore the request while the
        /// Animator is mid-transition, and then CurrentState stays as it was.
        /// </summary>
        public void ToggleTournaments()
        {
            if (this.CurrentState == SidebarState.open)
            {
                this.EnterState(SidebarState.closed);
            }
            else
            {
                this.EnterState(SidebarState.open);
            }
        }

        /// <summary>
        /// Returns early when the requested state is already current or when layer 0 of the
        /// Animator is in a transition. Otherwise the state being left decides the action: leaving
        /// open plays tabInSound and clears OpenSidebar, and leaving closed plays tabOutSound and
        /// sets it. With only two states this matches newState. LockOpen only suppresses the
        /// sounds; OpenSidebar is still written.
        /// </summary>
        protected void EnterState(SidebarState newState)
        {
            Animator component = base.GetComponent<Animator>();
            // Needs an Animator on this object; if GetComponent returns null, the IsInTransition
            // call throws.
            if ((newState == this.CurrentState) || component.IsInTransition(0))
            {
                return;
            }
            if (this.CurrentState == SidebarState.open)
            {
                if (!component.GetBool("LockOpen"))
                {
                    this.tabInSound.Play();
                }
                component.SetBool("OpenSidebar", false);
            }
            else
            {
                if (!component.GetBool("LockOpen"))
                {
                    this.tabOutSound.Play();
                }
                component.SetBool("OpenSidebar", true);
            }
            // Set only after the Animator bool is written, so an early return leaves the stored
            // state unchanged.
            this.CurrentState = newState;
        }
        /// <summary>
        /// tabIndex is not used, so selecting any tab toggles the sidebar.
        /// </summary>
        public void SelectTab(int tabIndex)
        {
            this.ToggleTournaments();
        }

        /// <summary>
        /// When the dashboard is visible, the sidebar is shown (alpha 1) and its blockers are
        /// enabled. When it is hidden, both are turned off.
        /// </summary>
        protected virtual void HandleSlotDashboardVisibleChanged(bool visible)
        {
            this.CanvasGroup.alpha = visible ? ((float) 1) : ((float) 0);
            if (this.SlotInputBlockers != null)
            {
                foreach (Collider2D slotInputBlocker in this.SlotInputBlockers)
                {
                    slotInputBlocker.enabled = visible;
                }
            }
        }

        /// <summary>
        /// Works the inverse way: while paycharts are viewed, the sidebar goes to alpha 0 and its
        /// blockers are disabled; when they close, both come back.
        /// </summary>
        protected virtual void HandleSlotPaychartsVisibleUpdate(bool visible)
        {
            this.CanvasGroup.alpha = visible ? ((float) 0) : ((float) 1);
            if (this.SlotInputBlockers != null)
            {
                foreach (Collider2D slotInputBlocker in this.SlotInputBlockers)
                {
                    slotInputBlocker.enabled = visible == false;
                }
            }
        }

        /// <summary>
        /// Reacts only to the "monopoly" feature's Initiate action. An e.value of 2 or more moves
        /// this object's transform to LayerMaskID.UI, and anything lower moves it to
        /// LayerMaskID.Monopoly; for example 1 gives Monopoly and 3 gives UI.
        /// </summary>
        protected void MinigameFeatureEventHandler(MinigameFeatureEvent e)
        {
            if (!(e.feature == "monopoly"))
            {
                return;
            }
            if (e.action == MinigameAction.Initiate)
            {
                this.SetGameObjectToLayer(base.gameObject.transform, e.value >= 2 ? LayerMaskID.UI : LayerMaskID.Monopoly);
            }
        }

        /// <summary>
        /// true starts loading the tournament service's content. false asks the service to unload
        /// with a callback that does nothing, so this object never learns when unloading finishes.
        /// </summary>
        protected void HandleTournamentEnabled(bool enabled)
        {
            this.Log("~~~ SIDEBAR TOURNAMENTS ENABLED: " + enabled);
            if (enabled)
            {
                base.StartCoroutine(this.LoadSidebar<IJPTournamentService>(this.Client.TournamentService));
            }
            else
            {
                this.Client.TournamentService.UnloadSidebarContent(this, delegate (bool complete) {
                });
            }
        }

        /// <summary>
        /// Loads content only when the given provider equals an entry in ContentProviders, and
        /// stops at the first match. With no match nothing is requested, but tabs are still hidden
        /// on 16:10 and 16:9. Unlike Load, this does not refresh SlotInputBlockers.
        /// </summary>
        protected System.Collections.IEnumerator LoadSidebar<T>(T provider) where T: IJPSidebarContentProvider
        {
            foreach (IJPSidebarContentProvider provider2 in this.ContentProviders)
            {
                if (provider2.Equals(provider))
                {
                    bool complete = false;
                    provider.SidebarContent(this, delegate () {
                        complete = true;
                    });
                    while (complete == false)
                    {
                        yield return null;
                    }
                    break;
                }
            }
            SGAspectRatio ratio = SGSingleton<SGUtils>.Instance.CurrentAspectRatio;
            if (ratio == SGAspectRatio.Aspect16by10 || ratio == SGAspectRatio.Aspect16by9)
            {
                this.Tabs.HideTabs();
            }
        }

        public string PrefabName
        {
            get
            {
                return this.prefabName;
            }
            set
            {
                this.prefabName = value;
            }
        }

        public JPSidebarContentsController Contents
        {
            get
            {
                return this.contents;
            }
            set
            {
                this.contents = value;
            }
        }
        
        public JPSidebarTabController Tabs
        {
            get
            {
                return this.tabs;
            }
            set
            {
                this.tabs = value;
            }
        }

        public List<IJPSidebarContentProvider> ContentProviders
        {
            get
            {
                return this.contentProviders;
            }
            protected set
            {
                this.contentProviders = value;
            }
        }

        protected enum SidebarState
        {
            open,
            closed
        }

        /// <summary>
        /// The null checks let the object be destroyed after Client or Slots are gone. Each
        /// RemoveListener gets a new delegate over the same method and target, and that delegate
        /// compares equal to the one added in Start, so it removes it.
        /// </summary>
        protected virtual void OnDestroy()
        {
            if (this.Client != null && this.Client.Slots != null)
            {
                this.Client.Slots.Interface.OnIsDashboardVisibleUpdated.RemoveListener(new UnityAction<bool>(this.HandleSlotDashboardVisibleChanged));
                this.Client.Slots.Interface.OnIsViewingPaychartsUpdated.RemoveListener(new UnityAction<bool>(this.HandleSlotPaychartsVisibleUpdate));
                this.Client.Remove<MinigameFeatureEvent>(new UnityAction<MinigameFeatureEvent>(this.MinigameFeatureEventHandler));
                this.Client.Records.TournamentFeatureData.Value.EnabledChange.OnChanged.RemoveListener(new UnityAction<bool>(this.HandleTournamentEnabled));
            }
        }

        /// <summary>
        /// CanvasGroup and CurrentState are set before any listener is added, so handlers that fire
        /// later find them ready. ContentProviders is filled before Load starts, because Load walks
        /// it.
        /// </summary>
        protected virtual void Start()
        {
            this.CanvasGroup = base.gameObject.GetComponent<CanvasGroup>();
            this.CurrentState = SidebarState.closed;
            this.ContentProviders = new List<IJPSidebarContentProvider>();
            this.ContentProviders.Add(this.Client.TournamentService);
            this.Client.Slots.Interface.OnIsDashboardVisibleUpdated.AddListener(new UnityAction<bool>(this.HandleSlotDashboardVisibleChanged));
            this.Client.Slots.Interface.OnIsViewingPaychartsUpdated.AddListener(new UnityAction<bool>(this.HandleSlotPaychartsVisibleUpdate));
            this.Client.Records.TournamentFeatureData.Value.EnabledChange.OnChanged.AddListener(new UnityAction<bool>(this.HandleTournamentEnabled));
            this.Client.Add<MinigameFeatureEvent>(new UnityAction<MinigameFeatureEvent>(this.MinigameFeatureEventHandler), uint.MaxValue);
            base.StartCoroutine(this.Load());
            SGAspectRatio ratio = SGSingleton<SGUtils>.Instance.CurrentAspectRatio;
            if (ratio == SGAspectRatio.Aspect16by10 || ratio == SGAspectRatio.Aspect16by9)
            {   
                Animator animator = this.GetComponent<Animator>();    
                // Keeps the sidebar open on these ratios, and EnterState skips the tab sounds
                // while this bool is true.
                animator.SetBool("LockOpen", true);
            }
        }
    }
}
