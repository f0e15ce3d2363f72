/*
 * Drives a tournament sidebar that shows one of three sub-panels through a parent Animator. The
 * three are time remaining, calculating results and next tournament. Start snaps the animator
 * straight to the panel for the current service state. After that, each UpdateTournamentView
 * compares the new state with CurrentState, and on a change EnterState plays a sound, sets
 * animator parameters, raises the matching panel and broadcasts analytics. Both paths need an
 * Animator somewhere up the hierarchy.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
    public class TournamentPanelController : JPTournamentSidebarSubViewController
    {
        #region Nested Serialized Fields

        [SerializeField]
        private JPTournamentTimeRemainingSubView timeRemainingPanel;

        [SerializeField]
        private JPTournamentSidebarSubViewController calculatingPanel;

        [SerializeField]
        private JPTournamentCooldownRemainingSubview nextTournamentPanel;

        [SerializeField]
        private AudioSource tournamentStartSfx;

        [SerializeField]
        private AudioSource tournamentEndSfx;

        #endregion
        #region Properties
        public string assetName;

        protected Animator TournamentAnimator { get; set; }

        public JPTournamentTimeRemainingSubView TimeRemainingPanel
        {
            get { return timeRemainingPanel; }
            protected set { timeRemainingPanel = value; }
        }

        protected int TimeRemainingAnimationHash { get; set; }

        public JPTournamentSidebarSubViewController CalculatingPanel
        {
            get { return calculatingPanel; }
            protected set { calculatingPanel = value; }
        }

        protected int CalculatingAnimationHash { get; set; }

        public JPTournamentCooldownRemainingSubview NextTournamentPanel
        {
            get { return nextTournamentPanel; }
            protected set { nextTournamentPanel = value; }
        }

        protected int NextTournamentHash { get; set; }

        public AudioSource TournamentStartSfx
        {
            get { return tournamentStartSfx; }
        }

        public AudioSource TournamentEndSfx
        {
            get { return tournamentEndSfx; }
        }

        protected TournamentStates CurrentState { get; set; }
        #endregion

        #region Overrides
        protected override void Awake()
        {
            base.Awake();

            // CurrentState holds a starting value until Start replaces it with the live state from
            // the tournament service.
            CurrentState = TournamentStates.cooldown;
        }

        protected void Start()
        {
            TournamentAnimator = GetComponentInParent<Animator>();

            // The snap triggers show the matching panel without going through EnterState, so
            // startup plays no sound and sends no analytics. A disabled state fires no trigger.
            CurrentState = Client.TournamentService.TournamentData.CurrentTournamentState().State;

            if (CurrentState == TournamentStates.cooldown)
            {
                TournamentAnimator.SetTrigger("SnapNextTournament");
            }
            else if (CurrentState == TournamentStates.inProgress || CurrentState == TournamentStates.entered)
            {
                TournamentAnimator.SetTrigger("SnapTimeRemaining");
            }
            else if (CurrentState == TournamentStates.scoring)
            {
                TournamentAnimator.SetTrigger("SnapCalculatingResults");
            }
        }

        /// <summary>
        /// UpdateState runs first, so a changed state switches panels before the data arrives. The
        /// calculating panel is never sent the data.
        /// </summary>
        public override void UpdateTournamentView(JPTournamentDataModel data)
        {
            UpdateState(data.CurrentTournamentState());

            TimeRemainingPanel.UpdateTournamentView(data);

            NextTournamentPanel.UpdateTournamentView(data);
        }

        #endregion

        #region Private Methods
        protected void UpdateState(ITournamentState state)
        {
            // An unchanged state returns at once, so repeated updates do not replay sounds or
            // resend analytics.
            if (state.State != CurrentState)
            {
                EnterState(state, false);
            }
        }

        protected void EnterState(ITournamentState state, bool snap)
        {
            // A disabled state is ignored entirely and CurrentState keeps its old value. Every
            // later update that still reports disabled ends up here again.
            if (state.State != TournamentStates.disabled)
            {
                PlayTournamentSoundEffect(state.State);

                // Re-fetching covers updates that arrive before Start has cached the Animator.
                if (TournamentAnimator == null)
                {
                    TournamentAnimator = GetComponentInParent<Animator>();
                }

                if (state.State == TournamentStates.entered)
                {
                    TournamentAnimator.SetBool("TournamentEntered", true);
                }
                else
                {
                    TournamentAnimator.SetBool("TournamentEntered", false);
                }

                // The enum's integer value drives the animator. For example, moving from cooldown
                // to inProgress sets TournamentEntered false, sets this integer to inProgress, and
                // plays the start sound.
                TournamentAnimator.SetInteger("TournamentState", (int)state.State);

                // Under Unity UI ordering, the last sibling draws on top, which puts the active
                // panel in front of the other two.
                PanelLookup(state.State).transform.SetAsLastSibling();

                // CurrentState is updated before analytics are sent, so the next UpdateState
                // already sees the new state.
                CurrentState = state.State;

                switch (state.State)
                {
                    case TournamentStates.entered:
                        Client.Broadcast(new TournamentAnalyticsEvent(AnalyticsTournamentEventType.Started, 0, Client.TournamentService.TournamentData.PlayerRank()));
                        break;
                    case TournamentStates.scoring:
                        // The completion event is only sent when the player contributed; with a
                        // Contribution of 0 nothing is broadcast.
                        if (Client.Records.TournamentFeatureData.Value.Contribution > 0)
                        {
                            Client.Broadcast(new TournamentAnalyticsEvent(AnalyticsTournamentEventType.Completed, 0, Client.TournamentService.TournamentData.PlayerRank()));
                        }
                        break;
                }
            }
        }

        protected void PlayTournamentSoundEffect(TournamentStates state)
        {
            // Only inProgress and scoring have sounds, so entering the entered or cooldown state
            // stays silent.
            if (state == TournamentStates.inProgress)
            {
                TournamentStartSfx.Play();
            }
            else if (state == TournamentStates.scoring)
            {
                TournamentEndSfx.Play();
            }
        }

        protected void SnapToStatePanel(TournamentStates state)
        {
            // This snap leaves CurrentState unchanged and has no trigger for the entered state.
            if (state != CurrentState)
            {
                if (state == TournamentStates.cooldown)
                {
                    TournamentAnimator.SetTrigger("SnapNextTournament");
                }
                else if (state == TournamentStates.inProgress)
                {
                    TournamentAnimator.SetTrigger("SnapTimeRemaining");
                }
                else if (state == TournamentStates.scoring)
                {
                    TournamentAnimator.SetTrigger("SnapCalculatingResults");
                }
            }
        }

        /// <summary>
        /// Both the entered and inProgress states share the time-remaining panel. Cooldown and any
        /// other state fall back to the next-tournament panel.
        /// </summary>
        protected JPTournamentSidebarSubViewController PanelLookup(TournamentStates state)
        {
            if (state == TournamentStates.entered || state == TournamentStates.inProgress)
            {
                return TimeRemainingPanel;
            }
            else if (state == TournamentStates.scoring)
            {
                return CalculatingPanel;
            }
            else
            {
                return NextTournamentPanel;
            }

        }
        #endregion
    }
}
