/*
 * Declares enums for marquee display and for slot icon tier, state, lock type and info slide
 * state. Each starts with NotSet and ends with Count, which equals the number of values from 0 up
 * to it. Where NotSet is 0 it is counted. Where NotSet is -1 it is not, as in SlotIconLockType,
 * whose three values 0 to 2 give Count = 3.
 */
namespace RENNOTIA.Client.JP {
    public enum MarqueeDisplayType {
        NotSet = 0,
        RightToLeft = 1,
        TopToBottom = 2,
        BottomToTop = 3,
        Flash = 4,

        Count = 5,
    }

    public enum SlotIconTier {
        NotSet = 0,
        Tier1 = 1,
        Tier2 = 2,
        Tier3 = 3,
        /// <summary>
        /// Invalid lies inside the counted range at 4, one below Count.
        /// </summary>
        Invalid = 4,

        Count = 5,
    }

    public enum SlotIconStates {
        NotSet = 0,
        Loading = 1,
        Locked = 2,
        ComingSoon = 3,
        Open = 4,
        Downloading = 5,

        Count = 6,


    }

    public enum SlotIconLockType {
        NotSet = -1,
        LevelUnlock = 0,
        FBUnlock = 1,
        ComingSoon = 2,

        Count = 3,
    }

    public enum SlotIconInfoState {
        NotSet = -1,

        In = 0,
        SlidingOut = 1,
        Out = 2,
        SlidingIn = 3,

        Count = 4,
    }
}
