/*
 * Integer state ids for a pick'em bonus, numbered 0 to 8 from STATE_INITIAL to STATE_LIMBO. They
 * are const ints rather than an enum, so any int can hold them and nothing limits a value to that
 * range.
 */
namespace RENNOTIA.Foundation.Slot {
    public static class HydraPickemBonusEnums {
        public const int STATE_INITIAL = 0;
        public const int STATE_PLAY_INTRO = 1;
        public const int STATE_ACTIVATE_BUTTONS = 2;
        public const int STATE_WAIT_FOR_PICK = 3;
        public const int STATE_SHOW_PICKED = 4;
        public const int STATE_SHOW_GREY = 5;
        public const int STATE_PLAY_OUTRO = 6;
        public const int STATE_PAY_AND_LEAVE = 7;
        public const int STATE_LIMBO = 8;
    }
}
