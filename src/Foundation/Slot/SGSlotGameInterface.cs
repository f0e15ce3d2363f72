/*
 * Connects a running SlotGame with its client. Client calls become game actions or direct field
 * writes, while dispatcher slot events and the game's OnSpinCompleted callback become UnityEvents.
 * The controller calls Update once per frame; it polls the total bet, the win amount and the free
 * spins left, and raises an event only when one of them changes. A completed spin sets bSubmitting
 * and hands the client a continuation; only that continuation moves auto-spin on to the next spin.
 * On destroy the controller calls Dispose and then SlotEventDispatcher.DeInit.
 */
using System;
using UnityEngine.Events;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// What the client sees of a running slot game: the bottom bar's spin, bets and auto-spin
	/// reach the game through it, and the game's bets, wins, spins, free spins, bonuses and
	/// paycharts come back as its events. After each paid spin it asks the client to submit the
	/// spin (OnDoSubmitSpin); the client answers through the continuation.
	/// </summary>
	public class SGSlotGameInterface : ISGSlotGameInterface, IDisposable
	{
		/// <summary>
		/// These private subclasses exist because UnityEvent&lt;T&gt; and its multi-argument forms
		/// are abstract, so each event needs a concrete class to be created.
		/// </summary>
		private class LongEvent : UnityEvent<long> { }
		private class BoolEvent : UnityEvent<bool> { }
		private class IntEvent : UnityEvent<int> { }
		private class InterfaceEvent : UnityEvent<ISGSlotGameInterface> { }
		private class SubmitEvent : UnityEvent<ISGSlotGameInterface, UnityAction<bool>> { }
		private class StateEvent : UnityEvent<ISGSlotGameInterface, ISGSlotGameInterfaceState, ISGSlotGameInterfaceState> { }

		private SlotGame game;
		/// <summary>
		/// 0 means no auto-spin. A positive value counts the spins still to fire. A negative value,
		/// as from AutoSpin(-1), is never decremented, so auto-spin runs until it is stopped, a
		/// submit is rejected or funds run out.
		/// </summary>
		private int autoSpinsLeft;
		private bool bSubmitting;
		/// <summary>
		/// Starting at -1 makes the first Update report the bet, win and free spins even when they
		/// are zero.
		/// </summary>
		private long lastTotalBet = -1;
		private long lastWinAmount = -1;
		private int lastFreeSpins = -1;
		private bool bDashboardVisible = true;

		public SGSlotGameInfo Info { get; set; }
		public ISGSlotGameController Slot { get; private set; }
		public bool CheatsEnabled { get; set; }
		/// <summary>
		/// The bet and the credits won (free spins included) of the spin being submitted.
		/// </summary>
		public long SpinBet { get; private set; }
		public long SpinWon { get; private set; }

		public UnityEvent<long> OnTotalBetUpdated { get; private set; }
		public UnityEvent<long> OnWinAmountUpdated { get; private set; }
		public UnityEvent<bool> OnIsDoingFreeSpinsUpdated { get; private set; }
		public UnityEvent<int> OnFreeSpinsRemainingUpdated { get; private set; }
		public UnityEvent<bool> OnIsDashboardVisibleUpdated { get; private set; }
		public UnityEvent<bool> OnIsViewingPaychartsUpdated { get; private set; }
		public UnityEvent<ISGSlotGameInterface> OnSpinStarted { get; private set; }
		public UnityEvent<ISGSlotGameInterface> OnSpinEnded { get; private set; }
		public UnityEvent<ISGSlotGameInterface> OnInsufficentFunds { get; private set; }
		public UnityEvent<ISGSlotGameInterface> OnBonusStarted { get; private set; }
		public UnityEvent<ISGSlotGameInterface> OnBonusEnded { get; private set; }
		public UnityEvent<ISGSlotGameInterface, UnityAction<bool>> OnDoSubmitSpin { get; private set; }
		public UnityEvent<ISGSlotGameInterface, ISGSlotGameInterfaceState, ISGSlotGameInterfaceState> OnStateChanged { get; private set; }

		public SGSlotGameInterface(ISGSlotGameController controller, SlotGame game)
		{
			Slot = controller;
			this.game = game;
			OnTotalBetUpdated = new LongEvent();
			OnWinAmountUpdated = new LongEvent();
			OnIsDoingFreeSpinsUpdated = new BoolEvent();
			OnFreeSpinsRemainingUpdated = new IntEvent();
			OnIsDashboardVisibleUpdated = new BoolEvent();
			OnIsViewingPaychartsUpdated = new BoolEvent();
			OnSpinStarted = new InterfaceEvent();
			OnSpinEnded = new InterfaceEvent();
			OnInsufficentFunds = new InterfaceEvent();
			OnBonusStarted = new InterfaceEvent();
			OnBonusEnded = new InterfaceEvent();
			OnDoSubmitSpin = new SubmitEvent();
			OnStateChanged = new StateEvent();
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SPIN_STARTED, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.INSUFFICIENT_FUNDS_BET, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_STARTED, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.BONUS_ENDED, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_STARTED, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.FREE_SPINS_ENDED, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.SHOW_PAYCHARTS, HandleSlotEvent);
			SlotEventDispatcher.AddSlotEventListener(SlotEventTypes.CLOSE_PAYCHARTS, HandleSlotEvent);
			game.OnSpinCompleted = HandleSpinCompleted;
		}

		public void Dispose()
		{
			game.OnSpinCompleted = null;
			autoSpinsLeft = 0;
		}

		private void HandleSlotEvent(SlotEvent e)
		{
			switch (e.eventType)
			{
			case SlotEventTypes.SPIN_STARTED:
				// Free spins also raise SPIN_STARTED, but the client hears only of spins started
				// outside free spins.
				if (!game.m_bDoingFreeSpins)
				{
					OnSpinStarted.Invoke(this);
				}
				break;
			case SlotEventTypes.INSUFFICIENT_FUNDS_BET:
				// Running out of funds clears the counter, so the next submit fires no further
				// SPIN.
				autoSpinsLeft = 0;
				OnInsufficentFunds.Invoke(this);
				break;
			case SlotEventTypes.BONUS_STARTED:
				OnBonusStarted.Invoke(this);
				break;
			case SlotEventTypes.BONUS_ENDED:
				OnBonusEnded.Invoke(this);
				break;
			case SlotEventTypes.FREE_SPINS_STARTED:
				OnIsDoingFreeSpinsUpdated.Invoke(true);
				break;
			case SlotEventTypes.FREE_SPINS_ENDED:
				OnIsDoingFreeSpinsUpdated.Invoke(false);
				break;
			case SlotEventTypes.SHOW_PAYCHARTS:
				OnIsViewingPaychartsUpdated.Invoke(true);
				break;
			case SlotEventTypes.CLOSE_PAYCHARTS:
				OnIsViewingPaychartsUpdated.Invoke(false);
				break;
			}
		}

		private void HandleSpinCompleted(long bet, long won, long betPerLine)
		{
			SpinBet = bet;
			SpinWon = won;
			// This keeps IsSpinning true after the game is back in PLACING_BETS, until the client
			// invokes the continuation.
			bSubmitting = true;
			OnSpinEnded.Invoke(this);
			// OnSpinEnded always comes before OnDoSubmitSpin. Until the client calls
			// HandleSpinSubmitted, IsSpinning stays true and auto-spin waits.
			OnDoSubmitSpin.Invoke(this, HandleSpinSubmitted);
		}

		/// <summary>
		/// The client has submitted the spin; an auto-spin goes on with the next.
		/// </summary>
		private void HandleSpinSubmitted(bool submitted)
		{
			bSubmitting = false;
			if (!submitted)
			{
				// A rejected submit cancels any auto-spin.
				autoSpinsLeft = 0;
			}
			else if (autoSpinsLeft != 0)
			{
				// Worked example: AutoSpin(3) fires spin one. The first submit drops the count to
				// 2 and fires spin two, the second drops it to 1 and fires spin three, and the
				// third drops it to 0 and stops, giving three spins in all.
				if (autoSpinsLeft > 0)
				{
					autoSpinsLeft--;
				}
				if (autoSpinsLeft != 0)
				{
					game.FireAction(SlotActions.SPIN);
				}
			}
		}

		/// <summary>
		/// Reports the total bet, the win and the free spins left when they change.
		/// </summary>
		public void Update()
		{
			// Each value is compared with the last one reported, so a listener hears each change
			// once, on the frame Update notices it.
			if (TotalBet != lastTotalBet)
			{
				lastTotalBet = TotalBet;
				OnTotalBetUpdated.Invoke(lastTotalBet);
			}
			if (game.m_iWinAmount != lastWinAmount)
			{
				lastWinAmount = game.m_iWinAmount;
				OnWinAmountUpdated.Invoke(lastWinAmount);
			}
			if (game.m_iNumberOfFreeSpins != lastFreeSpins)
			{
				lastFreeSpins = game.m_iNumberOfFreeSpins;
				OnFreeSpinsRemainingUpdated.Invoke(lastFreeSpins);
			}
		}

		public long TotalBet { get { return game.GetTotalBetAmount(); } }
		public long BetPerLine { get { return game.m_iBetPerLine; } }
		public bool IsMinBet { get { return game.IsMinBet(); } }
		public bool IsMaxBet { get { return game.IsMaxBet(); } }
		/// <summary>
		/// Any game state other than PLACING_BETS counts as spinning, bonus rounds included.
		/// </summary>
		public bool IsSpinning { get { return bSubmitting || game.m_eGameState != GameStates.PLACING_BETS; } }
		public bool IsAutoSpinning { get { return autoSpinsLeft != 0; } }

		public bool IsDashboardVisible
		{
			set
			{
				// Setting the same value again raises no event; the property has no getter, so
				// bDashboardVisible is its only record.
				if (value != bDashboardVisible)
				{
					bDashboardVisible = value;
					OnIsDashboardVisibleUpdated.Invoke(value);
				}
			}
		}

		public void Spin()
		{
			game.FireAction(SlotActions.SPIN);
		}

		/// <summary>
		/// Spins this many times (-1: until stopped).
		/// </summary>
		public void AutoSpin(int spins)
		{
			// The first spin is fired here and counts toward the total, so AutoSpin(1) spins once.
			// AutoSpin(0) also spins once but leaves auto-spin off.
			autoSpinsLeft = spins;
			Spin();
		}

		public void StopAutoSpinning()
		{
			autoSpinsLeft = 0;
		}

		public void MaxBet()
		{
			game.FireAction(SlotActions.MAX_BET);
		}

		public void IncrementBet()
		{
			game.FireAction(SlotActions.BET_ONE_CREDIT);
		}

		public void DecrementBet()
		{
			game.FireAction(SlotActions.BET_ONE_LESS_CREDIT);
		}

		public void SetBetPerLineAmounts(long[] amounts, long betPerLine)
		{
			game.SetBetPerLineAmounts(amounts, betPerLine);
		}

		/// <summary>
		/// The player's credits as the client knows them become the game's.
		/// </summary>
		public void InsertMoney(long credits)
		{
			// This replaces the game's credits instead of adding to them.
			game.m_iCredits = credits;
		}

		public void CashOut()
		{
			// Cash-out goes to the dispatcher's listeners as an event instead of through
			// FireAction.
			SlotEventDispatcher.Broadcast(new SlotEventDoCashout());
		}

		public void ShowHelp()
		{
			game.FireAction(SlotActions.SHOW_PAYCHART);
		}

		public void HideHelp()
		{
			game.FireAction(SlotActions.CLOSE_PAYCHARTS);
		}

		public void NextHelpPage()
		{
			game.FireAction(SlotActions.SHOW_NEXT_PAYCHART);
		}

		public void PreviousHelpPage()
		{
			game.FireAction(SlotActions.SHOW_PREVIOUS_PAYCHART);
		}
	}
}
