namespace RENNOTIA.Foundation.Slot {
    /// <summary>
    /// NONE is 0 and is the default.
    /// </summary>
    public enum BonusRoundTasks {
        NONE,
        PAYOUT,
        FREE_SPINS,
        BONUS,
    }

    public enum ContextualBetStates {
        BetMax,
        Spin,
        FreeSpin,
    }

    public enum CreditCounterLoopTypes {
        GENERIC_DING,
        NORMAL,
        SMALL_JACKPOT,
        LARGE_JACKPOT,
    }

    /// <summary>
    /// None is last at 20, so default(FirstTimeTutorialTypes) is InitialAsylum, not None.
    /// </summary>
    public enum FirstTimeTutorialTypes {
        InitialAsylum,
        FirstTimeTownSquare,
        FirstTimeSlotList,
        FirstTimeBadges,
        FirstTimePlayers,
        FirstTimeAfterlife,
        FirstTimeAfterlifeBonusRound,
        FirstTimeBackToLocation,
        FirstTimeGallery,
        FirstTimeMiniGame,
        SecondTimeMiniGame,
        FirstTimeBadgeEarned,
        FirstTimeBatteryFull,
        FirstTimeStats,
        FinalChallengeAwaits,
        FirstTimeBackButton,
        FirstTimeGalleryButton,
        FirstTimeShowPlayerGalleryButton,
        FirstTimeMiniGameMeter,
        InsufficientFunds,
        None,
    }

    /// <summary>
    /// INSERTING_MONEY is 0 and is the default state; the ints follow declaration order.
    /// </summary>
    public enum GameStates {
        INSERTING_MONEY,
        PLACING_BETS,
        SPINNING_REELS,
        SHOWING_PAYLINES_BEFORE_PAYOUTS,
        SHOWING_PAYOUTS,
        SHOWING_FREE_SPINS_TRIGGERED,
        SHOWING_BONUS_TRIGGERED,
        TRANSITION_OUT_OF_FREE_SPINS,
        TRANSITION_OUT_OF_BONUS,
        DOING_BONUS,
        SHOWING_HAND_PAY_CHECK,
        SHOWING_FIVE_OF_A_KIND,
        SHOWING_HEAT_METER,
        FINISH_SHOWING_FREE_SPINS_TRIGGERED,
    }

    /// <summary>
    /// The reel layouts; each has its own payline shapes and screen positions.
    /// </summary>
    public enum SlotTypes {
        OBDEREL_5X3,
    }

    public enum SoundTypes {
        INTRO,
        LARGE_JACKPOT,
        LEVER_PULL,
        REEL_STOP,
        SMALL_JACKPOT,
    }

    public enum ReelSpinDirections {
        FORWARDS,
        BACKWARDS,
    }

    public enum SymbolStates {
        IDLE,
        ANIMATING,
        INVISIBLE,
    }

    public enum WinningLineTypes {
        STANDARD_PAYLINE,
        SCATTER,
        SPECIFIC_SYMBOLS,
        BONUS,
    }

    /// <summary>
    /// What the slot draws: the game (RUNNING), spinning reels, a bonus or the paycharts.
    /// </summary>
    public enum RenderStates {
        RUNNING,
        REELS_SPINNING,
        SHOWING_BONUS,
        SHOWING_PAYCHARTS,
    }

    /// <summary>
    /// Requests handed to SlotGame.FireAction by the dashboard and the client.
    /// </summary>
    public enum SlotActions {
        SPIN,
        MAX_BET,
        PLAY_REPEAT_BET,
        BET_ONE_CREDIT,
        BET_ONE_LESS_CREDIT,
        SHOW_PAYCHART,
        SHOW_NEXT_PAYCHART,
        SHOW_PREVIOUS_PAYCHART,
        CLOSE_PAYCHARTS,
    }
}
