/*
 * Drives the bottom bar of a slot screen: the spin, auto-spin, max-bet, bet-step, info and share
 * buttons, plus the total-bet, win and free-spin readouts. Awake subscribes handlers to slot
 * interface, game service, player record and client message events, and OnDestroy unsubscribes
 * them. Button presses and game events all funnel into EnterSpinState, a small state machine that
 * calls the slot interface, broadcasts this controller and enables or locks controls. The Switch
 * helpers then repaint the spin button and its text images from the current state. Credit amounts
 * arrive as whole cents and are shown as currency in the current culture.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using RENNOTIA.Client;

namespace RENNOTIA.Client.JP
{
	/// <summary>
	/// Bottom-bar controller whose InPlay flag, true whenever the spin state is not Idle, is
	/// exposed through IJPSlotInPlay and sent out with each Broadcast(this).
	/// </summary>
	public class JPSlotUIBotBarController 
		: JPMonoBehaviour, IJPSlotInPlay
	{
		public Text TotalBetText;
		public Text WinAmountText;
		public Text FreeSpinsText;

		/// <summary>
		/// Phases of a spin as this bar tracks them; Stopping and Rollup are accepted by
		/// EnterSpinState but no branch ever moves into them.
		/// </summary>
		protected enum SpinState
		{
			Idle,
			SpinRequested,
			AutoSpinRequested,
			MaxBetRequested,
			Spinning,
			AutoSpinning,
			Stopping,
			Submitting,
			Rollup,
		}

		/// <summary>
		/// Backing value for TotalBet; the setter also rewrites TotalBetText, so TotalBetText must
		/// be assigned before the first set in Awake.
		/// </summary>
		private long _totalBet;
		public long TotalBet 
		{
			get {return _totalBet;} 
			set { _totalBet = value; 
				TotalBetText.text = FormattedCredits(_totalBet); }
		}

		/// <summary>
		/// Backing value for WinAmount; the setter reformats WinAmountText with
		/// FormattedWinCredits.
		/// </summary>
		private long _winAmount;
		public long WinAmount 
		{
			get { return _winAmount; } 
			set { _winAmount = value; 
				WinAmountText.text = FormattedWinCredits(_winAmount);
			}
		}

		/// <summary>
		/// Only EnterSpinState changes this after Awake, and SwitchToNormal reads it to pick which
		/// text images to show.
		/// </summary>
		private SpinState _spinState = SpinState.Idle;
		private SpinState CurrentSpinState
		{ 
			get{return _spinState;}
			set {_spinState = value; } 
		}

		[SerializeField]
		private Sprite spinButtonSprite;
		public Sprite SpinButtonSprite
		{ 
			get{ return spinButtonSprite; } 
			set { spinButtonSprite = value; }
		}

		[SerializeField]
		private Sprite spinButtonPressed;
		public Sprite SpinButtonPressed
		{ 
			get{ return spinButtonPressed; } 
			set { spinButtonPressed = value; }
		}

		[SerializeField]
		private Sprite autoSpinSprite;
		public Sprite AutoSpinSprite
		{ 
			get{ return autoSpinSprite; } 
			set { autoSpinSprite = value; }
		}

		[SerializeField]
		private Sprite autoSpinPressed;
		public Sprite AutoSpinPressed
		{ 
			get{ return autoSpinPressed; } 
			set { autoSpinPressed = value; }
		}

		[SerializeField]
		private Image spinTextImage;
		public Image SpinTextImage
		{ 
			get{ return spinTextImage; } 
			set { spinTextImage = value; }
		}

		[SerializeField]
		private Image holdTextImage;
		public Image HoldTextImage
		{ 
			get{ return holdTextImage; } 
			set { holdTextImage = value; }
		}

		[SerializeField]
		private Image autoTextImage;
		public Image AutoTextImage
		{ 
			get{ return autoTextImage; } 
			set { autoTextImage = value; }
		}

		[SerializeField]
		private Image autoStopImage;
		public Image AutoStopImage
		{ 
			get{ return autoStopImage; } 
			set { autoStopImage = value; }
		}

		[SerializeField]
		private Image stopTextImage;
		public Image StopTextImage
		{ 
			get{ return stopTextImage; } 
			set { stopTextImage = value; }
		}

		private bool inPlay;
		public bool InPlay
		{
			get {return (CurrentSpinState != SpinState.Idle); } 
		}

		/// <summary>
		/// While true, HandleBonusStarted and HandleBonusEnded leave the spin button alone; it is
		/// set when a spin, auto-spin or max-bet starts from Idle and cleared whenever the state
		/// machine returns to Idle.
		/// </summary>
		protected bool IgnoreBonusEvents {get; set;}

		public Button spinButton;
		public Button decrementBetButton;
		public Button incrementBetButton;
		public Image decrementBetImage;
		public Image incrementBetImage;

		/// <summary>
		/// Grey level (0-255) used for the red, green and blue channels of a bet arrow image when
		/// its button is not interactable.
		/// </summary>
		[SerializeField]
		private byte dimAmount;

		[SerializeField]
		private Button maxBetButton;
		public Button MaxBetButton 
		{ 
			get { return maxBetButton; } 
			set { maxBetButton = value;} 
		}

		[SerializeField]
		private Button infoButton;
		public Button InfoButton 
		{ 
			get { return infoButton; } 
			set { infoButton = value; } 
		}

		[SerializeField]
		public Button shareButton;
		public Button ShareButton 
		{ 
			get { return shareButton; } 
			set { shareButton = value; } 
		}

		public GameObject informationGO;
		public GameObject freeSpinsGO;
		public GameObject cheatButtonGO;

		/// <summary>
		/// Denomination count seen on the previous level-up; starts at 0 and is compared with the
		/// player's bet list length to decide whether to re-enable the increment button.
		/// </summary>
		private int lastNumBetsCount;
		/// <summary>
		/// Bet per line captured when a spin is submitted; HandlePlayerLevelChanged searches the
		/// new denominations for it.
		/// </summary>
		private long currentBetPerLine;
		/// <summary>
		/// Set by a hold that started auto-spin so that the click raised on release does not also
		/// request a normal spin.
		/// </summary>
		protected bool buttonHeld;

		/// <summary>
		/// Sets the state to Idle before SwitchToNormal runs at the end, so the spin and hold texts
		/// are shown and the stop text is hidden on load.
		/// </summary>
		protected override void Awake () 
		{
			base.Awake ();
			CurrentSpinState = SpinState.Idle;
			spinButton.gameObject.SetActive (true);
			cheatButtonGO.SetActive(Client.Records.CanCheat.Enabled);

			TotalBet = Client.Slots.Interface.TotalBet;
			WinAmount = 0;

			// bind events
			Client.Slots.Interface.OnIsDoingFreeSpinsUpdated.AddListener(HandleIsFreeSpinUpdated);
			Client.Slots.Interface.OnFreeSpinsRemainingUpdated.AddListener(HandleNumFreeSpinUpdated);
			Client.Slots.Interface.OnTotalBetUpdated.AddListener(HandleTotalBetUpdated);
			Client.Slots.Interface.OnWinAmountUpdated.AddListener(HandleTotalWinUpdated);
			Client.Slots.Interface.OnSpinStarted.AddListener(HandleSpinStarted);
			Client.Slots.Interface.OnSpinEnded.AddListener(HandleSpinEnded);
			Client.Slots.Interface.OnDoSubmitSpin.AddListener(HandleOnSubmitSpin);
			((IJPSlotGameService)Client.Slots).OnSpinSubmitted.AddListener(HandleSpinSubmitted);
			((IJPSlotGameService)Client.Slots).OnSpinSubmitFailed.AddListener (HandleSpinSubmitFailed);
			Client.Slots.Interface.OnInsufficentFunds.AddListener(HandleInsufficientFunds);
			Client.Slots.Interface.OnIsDashboardVisibleUpdated.AddListener(HandleDashboardVisibleChanged);
			Client.Slots.Interface.OnStateChanged.AddListener(HandleDashboardStateChanged);
			Client.Records.LevelUp.Value.OnUpdated.AddListener(HandlePlayerLevelChanged);
			Client.Slots.Interface.OnBonusStarted.AddListener(HandleBonusStarted);
			Client.Slots.Interface.OnBonusEnded.AddListener(HandleBonusEnded);
			Client.Slots.Interface.OnIsViewingPaychartsUpdated.AddListener(HandleViewingPaychartsUpdated);
			// Runs the bet handler once by hand so the bet buttons and arrow tints match the
			// current bet before any event arrives.
			HandleTotalBetUpdated(Client.Slots.Interface.TotalBet);

			IgnoreBonusEvents = false;

			Client.Records.MaxBet.OnChanged.AddListener(HandleMaxBetButtonChanged);
			// Applies the current max-bet feature flag right away, since the listener only fires
			// on later changes.
			HandleMaxBetButtonChanged(Client.Records.MaxBet.Value);

			Client.Add<JPPopupActiveEvent>(HandlePopupPresented,uint.MaxValue);
			this.Add<LobbyRequest>(HandleLobbyrequest, uint.MaxValue);

			// Paints the spin button for the Idle state.
			SwitchToNormal();
		}

		// Use this for initialization
		private void Start () 
		{
			// Moves the bar to the first sibling slot, so in Unity UI it is drawn before, and
			// therefore behind, its siblings.
			gameObject.transform.SetAsFirstSibling();
		}

		/// <summary>
		/// Skipped when Client is null; otherwise every listener bound in Awake is removed.
		/// </summary>
		protected virtual void OnDestroy()
		{
			if (Client != null)
			{
				Client.Slots.Interface.OnTotalBetUpdated.RemoveListener(HandleTotalBetUpdated);
				Client.Slots.Interface.OnWinAmountUpdated.RemoveListener(HandleTotalWinUpdated);
				Client.Slots.Interface.OnIsDoingFreeSpinsUpdated.RemoveListener(HandleIsFreeSpinUpdated);
				Client.Slots.Interface.OnFreeSpinsRemainingUpdated.RemoveListener(HandleNumFreeSpinUpdated);
				((IJPSlotGameService)Client.Slots).OnSpinSubmitted.RemoveListener(HandleSpinSubmitted);
				((IJPSlotGameService)Client.Slots).OnSpinSubmitFailed.RemoveListener (HandleSpinSubmitFailed);
				Client.Slots.Interface.OnSpinStarted.RemoveListener(HandleSpinStarted);
				Client.Slots.Interface.OnSpinEnded.RemoveListener(HandleSpinEnded);
				Client.Slots.Interface.OnInsufficentFunds.RemoveListener(HandleInsufficientFunds);
				Client.Slots.Interface.OnIsViewingPaychartsUpdated.RemoveListener(HandleViewingPaychartsUpdated);
				Client.Remove<JPPopupActiveEvent>(HandlePopupPresented);
				Client.Slots.Interface.OnDoSubmitSpin.RemoveListener(HandleOnSubmitSpin);
				Client.Slots.Interface.OnBonusStarted.RemoveListener(HandleBonusStarted);
				Client.Slots.Interface.OnBonusEnded.RemoveListener(HandleBonusEnded);
				Client.Slots.Interface.OnIsDashboardVisibleUpdated.RemoveListener(HandleDashboardVisibleChanged);
				Client.Slots.Interface.OnStateChanged.RemoveListener(HandleDashboardStateChanged);
				Client.Records.MaxBet.OnChanged.RemoveListener(HandleMaxBetButtonChanged);
				Client.Records.LevelUp.Value.OnUpdated.RemoveListener(HandlePlayerLevelChanged);
				this.Remove<LobbyRequest>(HandleLobbyrequest);
			}
		}

		/// <summary>
		/// A click after a hold is swallowed; every click clears buttonHeld, so only the first
		/// click after a hold is ignored.
		/// </summary>
		public virtual void HandleOnSpinButtonClicked()
		{
			if (!buttonHeld)
			{
				EnterSpinState(SpinState.SpinRequested);
			}
			buttonHeld = false;
		}

		/// <summary>
		/// Holding does nothing unless the player's auto-spin record is enabled.
		/// </summary>
		public virtual void HandleOnSpinButtonHeld()
		{
			if (Client.Records.Autospins.Value.Enabled)
			{
				buttonHeld = true;
				EnterSpinState(SpinState.AutoSpinRequested);
			}
		}

		/// <summary>
		/// Keeps the current bet per line if it is still offered, otherwise picks the highest
		/// (last) denomination. Example: denominations {10, 20, 50} and currentBetPerLine 20 gives
		/// index 1; a bet of 30 is not found, so index 2 (50) is chosen.
		/// </summary>
		public virtual void HandlePlayerLevelChanged()
		{
			int newIdx;
			// reset bet per line to maximum available
			if (Client.Records.LevelUp.Value.Denominations != null)
			{
				if (Client.Records.LevelUp.Value.Denominations.Length <= 0)
				{
					newIdx = -1;
				}
				else
				{
					// Index counts up per entry and stops at the match; on no match it ends equal
					// to Length and is replaced below.
					newIdx = 0;
					bool found = false;
					foreach (long den in Client.Records.LevelUp.Value.Denominations)
					{
						if (den == currentBetPerLine)
						{
							found = true;
							break;
						}
						newIdx++;
					}
					// Falls back to the last denomination when the current bet per line is not in
					// the list.
					if (!found)
					{
						newIdx = Client.Records.LevelUp.Value.Denominations.Length - 1;
					}
				}
			}
			else
			{
				newIdx = -1;
			}
			// don't allow setting if there are no bet denominations
			if (newIdx != -1)
			{
				Client.Slots.Interface.SetBetPerLineAmounts(Client.Records.LevelUp.Value.Denominations,
					Client.Records.LevelUp.Value.Denominations[newIdx]);
				Log("DEFAULT BET: " + Client.Records.Player.DefaultBet.ToString());
				Log("LINE BET: " + currentBetPerLine.ToString());

				// Re-enables increment only when the level-up offers more denominations than the
				// player's bet list and the previous count equalled that list's length. Example:
				// previous count 5, player list 5, new denominations 6 turns the button back on.
				if (Client.Records.LevelUp.Value.Denominations.Length > Client.Records.Player.BetAmounts.Length &&
					lastNumBetsCount == Client.Records.Player.BetAmounts.Length)
				{
					incrementBetButton.interactable = true;
				}
				// Stores the count for the next comparison; skipped when the list is null or
				// empty.
				lastNumBetsCount = Client.Records.LevelUp.Value.Denominations.Length;
			}
		}

		/// <summary>
		/// EnterSpinState runs first; from Idle it already calls MaxBet and moves to SpinRequested
		/// before this line calls MaxBet again.
		/// </summary>
		public virtual void HandleOnMaxBetButtonClicked()
		{
			EnterSpinState(SpinState.MaxBetRequested);
			Client.Slots.Interface.MaxBet();
		}

		public virtual void HandleViewingPaychartsUpdated (bool updated)
		{
			Client.PopupManager.PausePopups(false);
		}

		/// <summary>
		/// Opens help, hides the dashboard and pauses popups; popups are unpaused again when the
		/// paychart view flag changes.
		/// </summary>
		public virtual void SlotHelpHandler()
		{
			Client.Slots.Interface.ShowHelp();

			Client.Slots.Interface.IsDashboardVisible = false;
			Client.PopupManager.PausePopups(true);
			// remove popups so we don't get caught in a loop
			if (Client.PopupManager.PopupQueue.Count > 0)
			{
				Client.PopupManager.RemovePopup(Client.PopupManager.PopupQueue[0]);
			}
		}

		public virtual void IncrementBet()
		{
			Client.Slots.Interface.IncrementBet();
		}

		public virtual void DecrementBet()
		{
			Client.Slots.Interface.DecrementBet();
		}

		public virtual void ToggleCheats()
		{
			Client.Slots.Interface.CheatsEnabled = !Client.Slots.Interface.CheatsEnabled;
		}

		/// <summary>
		/// A popup appearing during auto-spin is handled like a spin press, which in the
		/// AutoSpinning state stops auto-spinning.
		/// </summary>
		protected virtual void HandlePopupPresented (JPPopupActiveEvent evt)
		{
			if (Client.Slots.Interface.IsAutoSpinning && evt.PresentingPopup)
			{
				EnterSpinState(SpinState.SpinRequested);
			}
		}

		/// <summary>
		/// Destroying the bar on a lobby request runs OnDestroy and so releases every listener.
		/// </summary>
		protected virtual void HandleLobbyrequest (LobbyRequest request)
		{
			GameObject.Destroy(gameObject);
		}

		protected virtual void HandleSpinStarted (Foundation.Slot.ISGSlotGameInterface slotInterface)
		{
			EnterSpinState(SpinState.Spinning);
		}

		/// <summary>
		/// Bet arrows are enabled only when a slot is loaded; min and max bet lock the matching
		/// arrow, then the tints are refreshed.
		/// </summary>
		protected virtual void HandleTotalBetUpdated(long totalBet)
		{
			TotalBet = totalBet;
			if (Client.Slots.Interface.Slot != null)
			{
				decrementBetButton.interactable = !(Client.Slots.Interface.IsMinBet);
				incrementBetButton.interactable = !(Client.Slots.Interface.IsMaxBet);
				UpdateBetButtonImages();
			}
		}

		protected virtual void HandleTotalWinUpdated(long winAmount)
		{
			WinAmount = winAmount;
		}

		/// <summary>
		/// Swaps the information panel for the free-spin panel and back; exactly one of the two is
		/// active afterwards.
		/// </summary>
		protected virtual void HandleIsFreeSpinUpdated(bool isFreeSpin)
		{
			// enable or disable the free spin graphics
			if (isFreeSpin)
			{
				informationGO.SetActive(false);
				freeSpinsGO.SetActive(true);
			}
			else
			{
				informationGO.SetActive(true);
				freeSpinsGO.SetActive(false);
			}
		}

		protected virtual void HandleNumFreeSpinUpdated(int freeSpinCount)
		{
			FreeSpinsText.text = freeSpinCount.ToString();
		}

		protected virtual void HandleSpinEnded(Foundation.Slot.ISGSlotGameInterface slotInterface)
		{
		}

		/// <summary>
		/// Records the bet per line for later level-up handling, then asks for the Submitting
		/// state, which is accepted only from Spinning or AutoSpinning.
		/// </summary>
		protected virtual void HandleOnSubmitSpin(Foundation.Slot.ISGSlotGameInterface slotInterface, UnityEngine.Events.UnityAction<bool> onSubmitted)
		{
			currentBetPerLine = slotInterface.BetPerLine;
			EnterSpinState(SpinState.Submitting);
		}

		/// <summary>
		/// A null or invalid response is routed to the same recovery path as a failed submit, with
		/// a new exception.
		/// </summary>
		protected virtual void HandleSpinSubmitted(Foundation.Slot.ISGSlotGameInterface slotInterface, JPSpinResponse response, UnityEngine.Events.UnityAction<bool> onSubmitted)
		{
			if (response == null || !response.IsValidSpin)
			{
				StartCoroutine(DoHandleSpinSubmitFailed(slotInterface, onSubmitted, new SGException("Server Rejected Submit Spin!")));
			}
			else
			{
				// Return to Idle before calling back with true, so the controls are unlocked when
				// the caller continues.
				EnterSpinState(SpinState.Idle);
				onSubmitted.Invoke(true);
				// check if we need to call the tracking adjust token
				if (Client.Records.Player.LifetimeSpins == 1)
				{
					Client.AdjustService.TrackEvent(new CoreFunnelCompletedAdjustToken());
				}
			}
		}

		protected virtual void HandleSpinSubmitFailed(Foundation.Slot.ISGSlotGameInterface slotInterface, UnityEngine.Events.UnityAction<bool> onSubmitted, System.Exception ex)
		{
			StartCoroutine(DoHandleSpinSubmitFailed(slotInterface, onSubmitted, ex));
		}

		/// <summary>
		/// Coroutine that runs the failure path: resets the interface's money to the player's
		/// credits, shows an error popup and waits until it is closed.
		/// </summary>
		protected virtual IEnumerator DoHandleSpinSubmitFailed(Foundation.Slot.ISGSlotGameInterface slotInterface, UnityEngine.Events.UnityAction<bool> onSubmitted, System.Exception ex)
		{
			Client.Slots.Interface.InsertMoney(Client.Records.Player.Credits);

			bool close = false;
			// Both popup callbacks share this action, so either closing route ends the wait loop.
			UnityEngine.Events.UnityAction onClose = () =>
			{
				close = true;
			};
			JPErrorPopupData errorData = new JPErrorPopupData(50, onClose, onClose);
			Client.PopupManager.AddPopup(new JPErrorPopupRequest(errorData));
			// Yields one frame at a time; nothing below runs until the popup reports closing.
			while (!close)
			{
				yield return null;
			}

			// Callback with false first, then Idle, which from Submitting also re-enables the spin
			// and max-bet buttons.
			onSubmitted.Invoke(false);
			EnterSpinState(SpinState.Idle);
		}

		protected virtual void HandleInsufficientFunds(Foundation.Slot.ISGSlotGameInterface slotInterface)
		{
			EnterSpinState(SpinState.Idle);
		}

		protected virtual void HandleBonusStarted(Foundation.Slot.ISGSlotGameInterface slotInterface)
		{
			if (!IgnoreBonusEvents)
			{
				spinButton.interactable = false;
			}
		}

		protected virtual void HandleBonusEnded(Foundation.Slot.ISGSlotGameInterface slotInterface)
		{
			if (!IgnoreBonusEvents)
			{
				spinButton.interactable = true;
			}
		}

		protected virtual void HandleDashboardVisibleChanged(bool visible)
		{
			gameObject.SetActive(visible);
		}
		
		/// <summary>
		/// Leaving UIHidden shows the bar and entering it hides it; the leaving check is tested
		/// first.
		/// </summary>
		protected void HandleDashboardStateChanged(Foundation.Slot.ISGSlotGameInterface slotInterface, 
		                                           Foundation.Slot.ISGSlotGameInterfaceState current, 
		                                           Foundation.Slot.ISGSlotGameInterfaceState previous)
		{
			if (previous == Foundation.Slot.ISGSlotGameInterfaceStates.UIHidden)
			{
				gameObject.SetActive(true);
			}
			else if (current == Foundation.Slot.ISGSlotGameInterfaceStates.UIHidden)
			{
				gameObject.SetActive(false);
			}
		}

		protected void HandleMaxBetButtonChanged(JPMaxBetFeature max)
		{
			MaxBetButton.gameObject.SetActive(max.Enabled);
		}

		/// <summary>
		/// Converts cents to currency units and shows whole units for large round amounts. Example:
		/// 123456 gives log10 about 5.09, so team 6, but 123456 % 100 is 56, so it is shown as
		/// 1,234.56 in the current culture currency; 12345600 is shown without decimals.
		/// </summary>
		protected string FormattedCredits(long amt)
		{
			// Clamping the magnitude to at least 0.5 keeps Log10 finite when amt is 0.
			double mag = System.Math.Max(System.Math.Abs(System.Convert.ToDouble(amt)), .5);
			double team = System.Math.Ceiling(System.Math.Log10(mag));
			double adjustment = 2;
			double amount = System.Convert.ToDouble(amt) * (System.Math.Pow(10, -adjustment));
			// team is the ceiling of log10, so 100000 (log10 exactly 5) still keeps decimals; only
			// amounts above that switch to the no-decimal format.
			string currencyFormat = (team > 5 && amt % 100 == 0) ? "{0:C0}" : "{0:C}";

			return string.Format(currencyFormat, System.Convert.ToDecimal(amount));
		}

		/// <summary>
		/// Same scaling as FormattedCredits, but any win above 100000 cents drops decimals whether
		/// or not it is a whole unit, so 123456 is shown without decimals as 1,235 after rounding.
		/// </summary>
		protected string FormattedWinCredits(long amt)
		{
			double mag = System.Math.Max(System.Math.Abs(System.Convert.ToDouble(amt)), .5);
			double team = System.Math.Ceiling(System.Math.Log10(mag));
			double adjustment = 2;
			double amount = System.Convert.ToDouble(amt) * (System.Math.Pow(10, -adjustment));
			string currencyFormat = (team > 5) ? "{0:C0}" : "{0:C}";

			return string.Format(currencyFormat, System.Convert.ToDecimal(amount));
		}

		/// <summary>
		/// Central transition table: the outer branch is the current state, the inner branch is the
		/// requested one, and any pair not listed is ignored. Each return to Idle from a requested,
		/// spinning or submitting path broadcasts and unlocks the controls.
		/// </summary>
		protected void EnterSpinState(SpinState state)
		{
			if (CurrentSpinState == SpinState.Idle)
			{
				// From Idle each request sets a non-Idle state before Broadcast and
				// SwitchToInPlay(InPlay), so listeners and controls see the bar as in play.
				if (state == SpinState.SpinRequested)
				{
					CurrentSpinState = state;
					// submit the request when we're idle
					Client.Slots.Interface.Spin();
					Broadcast(this);
					SwitchToInPlay(InPlay);
					IgnoreBonusEvents = true;
				}
				else if (state == SpinState.AutoSpinRequested)
				{
					SwitchToAutoSpin();
					CurrentSpinState = SpinState.AutoSpinRequested;
					// Starts auto-spin with -1 as its count argument.
					Client.Slots.Interface.AutoSpin(-1);
					Broadcast(this);
					SwitchToInPlay(InPlay);
					IgnoreBonusEvents = true;
				}
				else if (state == SpinState.MaxBetRequested)
				{
					// Max bet is tracked as a plain spin request after MaxBet is called.
					CurrentSpinState = SpinState.SpinRequested;
					Client.Slots.Interface.MaxBet();
					Broadcast(this);
					SwitchToInPlay(InPlay);
					IgnoreBonusEvents = true;
				}
			}
			else if (CurrentSpinState == SpinState.SpinRequested)
			{
				// State is set before SwitchToNormal so the stop text shows while the reels turn.
				if (state == SpinState.Spinning)
				{
					CurrentSpinState = state;
					SwitchToNormal();
				}
				else if (state == SpinState.Idle)
				{
					CurrentSpinState = state;
					Broadcast(this);
					SwitchToInPlay(InPlay);
					IgnoreBonusEvents = false;
				}
				else if (state == SpinState.SpinRequested || state == SpinState.MaxBetRequested)
				{
					Client.Slots.Interface.Spin();
				}
			}
			else if (CurrentSpinState == SpinState.Spinning)
			{
				// Idle, AutoSpinRequested and Stopping are accepted here but leave the state
				// unchanged.
				if (state == SpinState.Idle)
				{
					// we've completed the current spin
				}
				else if (state == SpinState.AutoSpinRequested)
				{
				}
				else if (state == SpinState.Stopping)
				{
					// we're stopping the reels
				}
				else if (state == SpinState.SpinRequested || state == SpinState.MaxBetRequested)
				{
					Client.Slots.Interface.Spin();
				}
				else if (state == SpinState.Submitting)
				{
					// Locks spin and max-bet while the result is submitted; they are unlocked on
					// the Submitting to Idle transition.
					spinButton.interactable = false;
					MaxBetButton.interactable = false;
					CurrentSpinState = state;
				}
			}
			else if (CurrentSpinState == SpinState.AutoSpinRequested)
			{
				// The first spin start after an auto-spin request moves to AutoSpinning.
				if (state == SpinState.Spinning)
				{
					CurrentSpinState = SpinState.AutoSpinning;
				}
				else if (state == SpinState.Idle)
				{
					CurrentSpinState = state;
					SwitchToNormal();
					Broadcast(this);
					SwitchToInPlay(InPlay);
					IgnoreBonusEvents = false;
				}

			}
			else if (CurrentSpinState == SpinState.AutoSpinning)
			{
				// A spin press during auto-spin stops auto-spinning. If reels are still turning,
				// the state drops to Spinning so the coming Submitting is accepted. Otherwise it
				// returns to Idle.
				if (state == SpinState.SpinRequested || state == SpinState.MaxBetRequested)
				{
					// Runs while the state is still AutoSpinning, so the stop text stays visible
					// until a later SwitchToNormal after Idle.
					SwitchToNormal();
					// stop the game interface from spinning
					Client.Slots.Interface.StopAutoSpinning();
					// are we still spinning after this action?
					if (Client.Slots.Interface.IsSpinning)
					{
						CurrentSpinState = SpinState.Spinning;
					}
					else
					{
						EnterSpinState(SpinState.Idle);
					}
				}
				else if (state == SpinState.Submitting)
				{
					spinButton.interactable = false;
					MaxBetButton.interactable = false;
					CurrentSpinState = state;
				}
				else if (state == SpinState.Idle)
				{
					CurrentSpinState = state;
					SwitchToNormal();
					Broadcast(this);
					SwitchToInPlay(InPlay);
					IgnoreBonusEvents = false;
				}
			}
			else if (CurrentSpinState == SpinState.Stopping)
			{

			}
			else if (CurrentSpinState == SpinState.Submitting)
			{
				if (state == SpinState.Rollup)
				{

				}
				else if (state == SpinState.Idle)
				{
					// An auto-spin still in progress goes back to AutoSpinning without
					// broadcasting, so InPlay stays true between automatic spins.
					if (Client.Slots.Interface.IsAutoSpinning)
					{
						CurrentSpinState = SpinState.AutoSpinning;
					}
					else
					{
						CurrentSpinState = state;
						SwitchToNormal();
						Broadcast(this);
						SwitchToInPlay(InPlay);
					}
					spinButton.interactable = true;
					MaxBetButton.interactable = true;
					IgnoreBonusEvents = false;
				}
				else if (state == SpinState.SpinRequested && Client.Slots.Interface.IsAutoSpinning)
				{
					// A spin request during submit only stops auto-spinning; the state stays
					// Submitting until Idle arrives.
					Client.Slots.Interface.StopAutoSpinning();
				}
			}
		}

		/// <summary>
		/// Shows the auto-spin sprites and the auto texts and hides the stop, spin and hold texts;
		/// the spriteState copy must be reassigned for the pressed sprite to change.
		/// </summary>
		protected void SwitchToAutoSpin()
		{
			spinButton.image.sprite = AutoSpinSprite;
			SpriteState ss = spinButton.spriteState;
			ss.pressedSprite = AutoSpinPressed;
			spinButton.spriteState = ss;
			
			StopTextImage.gameObject.SetActive(false);
			SpinTextImage.gameObject.SetActive(false);
			HoldTextImage.gameObject.SetActive(false);
			AutoTextImage.gameObject.SetActive(true);
			AutoStopImage.gameObject.SetActive(true);
		}

		/// <summary>
		/// Restores the normal sprites and picks stop text during Spinning or AutoSpinning,
		/// otherwise spin and hold texts, so callers must set the state first.
		/// </summary>
		protected void SwitchToNormal()
		{
			spinButton.image.sprite = SpinButtonSprite;
			SpriteState ss = spinButton.spriteState;
			ss.pressedSprite = SpinButtonPressed;
			spinButton.spriteState = ss;

			AutoTextImage.gameObject.SetActive(false);
			AutoStopImage.gameObject.SetActive(false);
			
			if (CurrentSpinState == SpinState.Spinning || CurrentSpinState == SpinState.AutoSpinning)
			{
				StopTextImage.gameObject.SetActive(true);
				SpinTextImage.gameObject.SetActive(false);
				HoldTextImage.gameObject.SetActive(false);
			}
			else
			{
				StopTextImage.gameObject.SetActive(false);
				SpinTextImage.gameObject.SetActive(true);
				HoldTextImage.gameObject.SetActive(true);
			}
		}

		/// <summary>
		/// Locks info, share and both bet arrows while in play; out of play the arrows still stay
		/// locked at max or min bet.
		/// </summary>
		protected void SwitchToInPlay(bool inPlay)
		{
			InfoButton.interactable = !inPlay;
			incrementBetButton.interactable = !inPlay && !(Client.Slots.Interface.IsMaxBet);
			decrementBetButton.interactable = !inPlay && !(Client.Slots.Interface.IsMinBet);

			UpdateBetButtonImages();
			
			ShareButton.interactable = !inPlay;
		}

		/// <summary>
		/// Full white for usable bet arrows, dimAmount grey for locked ones, always fully opaque.
		/// </summary>
		private void UpdateBetButtonImages()
		{
			if (decrementBetButton.interactable)
			{
				decrementBetImage.color =  new Color32(255,255,255,255);
			}
			else
			{
				decrementBetImage.color =  new Color32(dimAmount,dimAmount,dimAmount,255);
			}

			if (incrementBetButton.interactable)
			{
				incrementBetImage.color =  new Color32(255,255,255,255);
			}
			else
			{
				incrementBetImage.color =  new Color32(dimAmount,dimAmount,dimAmount,255);
			}
		}
	}
}
