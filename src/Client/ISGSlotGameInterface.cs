using UnityEngine.Events;

namespace RENNOTIA.Foundation.Slot {
    /// <summary>
    /// A state of the slot's user interface; compared by reference with ISGSlotGameInterfaceStates.
    /// </summary>
    public interface ISGSlotGameInterfaceState {
    }

    /// <summary>
    /// The interface states the client reacts to.
    /// </summary>
    public static class ISGSlotGameInterfaceStates {
        private class State : ISGSlotGameInterfaceState { }

        public static readonly ISGSlotGameInterfaceState UIHidden = new State();
    }

    /// <summary>
    /// What the client's slot UI (bottom bar, paycharts, popups) sees of the running slot game.
    /// </summary>
    public interface ISGSlotGameInterface {
        SGSlotGameInfo Info { get; }
        ISGSlotGameController Slot { get; }

        long TotalBet { get; }
        long BetPerLine { get; }
        bool IsMinBet { get; }
        bool IsMaxBet { get; }
        bool IsSpinning { get; }
        bool IsAutoSpinning { get; }
        bool CheatsEnabled { get; set; }
        bool IsDashboardVisible { set; }

        UnityEvent<long> OnTotalBetUpdated { get; }
        UnityEvent<long> OnWinAmountUpdated { get; }
        UnityEvent<bool> OnIsDoingFreeSpinsUpdated { get; }
        UnityEvent<int> OnFreeSpinsRemainingUpdated { get; }
        UnityEvent<bool> OnIsDashboardVisibleUpdated { get; }
        UnityEvent<bool> OnIsViewingPaychartsUpdated { get; }
        UnityEvent<ISGSlotGameInterface> OnSpinStarted { get; }
        UnityEvent<ISGSlotGameInterface> OnSpinEnded { get; }
        UnityEvent<ISGSlotGameInterface> OnInsufficentFunds { get; }
        UnityEvent<ISGSlotGameInterface> OnBonusStarted { get; }
        UnityEvent<ISGSlotGameInterface> OnBonusEnded { get; }
        /// <summary>
        /// Asks the client to submit a spin to the server; the listener answers through the bool
        /// continuation.
        /// </summary>
        UnityEvent<ISGSlotGameInterface, UnityAction<bool>> OnDoSubmitSpin { get; }
        /// <summary>
        /// The interface, the new state and the previous state.
        /// </summary>
        UnityEvent<ISGSlotGameInterface, ISGSlotGameInterfaceState, ISGSlotGameInterfaceState> OnStateChanged { get; }

        void Spin();
        void AutoSpin(int spins);
        void StopAutoSpinning();
        void MaxBet();
        void IncrementBet();
        void DecrementBet();
        void SetBetPerLineAmounts(long[] amounts, long betPerLine);
        void InsertMoney(long credits);
        void CashOut();
        void ShowHelp();
        void HideHelp();
        void NextHelpPage();
        void PreviousHelpPage();
    }
}
