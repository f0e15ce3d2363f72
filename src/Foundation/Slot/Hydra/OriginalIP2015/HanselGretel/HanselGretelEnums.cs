namespace RENNOTIA.Foundation.Slot.Hydra.OriginalIP2015.HanselGretel
{
	/// <summary>
	/// HanselGretel's symbol ids and its two special reels: Hansel (2) on reel 1 and Gretel (5)
	/// on reel 3 with their nudge pieces, the bonus (19) that lands on reels 0, 2 and 4, the four
	/// sticky wilds 28 to 31, whose tiles are their ids, and the hunter's and the witch's pieces
	/// from their top (SD0) to their bottom (SD3).
	/// </summary>
	public static class HanselGretelSymbols
	{
		public const int WILD = 0;
		public const int HANSEL_WILD = 1;
		public const int HANSEL = 2;
		public const int HANSEL_NUDGE0 = 3;
		public const int HANSEL_NUDGE1 = 4;
		public const int GRETEL = 5;
		public const int GRETEL_NUDGE0 = 6;
		public const int GRETEL_NUDGE1 = 7;
		public const int RED_DROP_H = 8;
		public const int BLUE_LOLLIPOP_H = 9;
		public const int RED_DROP_G = 10;
		public const int BLUE_LOLLIPOP_G = 11;
		public const int GRETEL_WILD = 12;
		public const int LOOK_RIGHT_HUNTER = 13;
		public const int LOOK_DOWN_HUNTER = 14;
		public const int HUNTER_STICKY_SD0 = 15;
		public const int HUNTER_STICKY_SD3 = 16;
		public const int WITCH_NAIL_INPUT = 17;
		public const int WITCH_SPIT = 18;
		public const int BONUS = 19;
		public const int WITCH_STICKY_SD0 = 20;
		public const int WITCH_STICKY_SD3 = 21;
		public const int GRETEL_STICKY = 28;
		public const int HANSEL_STICKY = 29;
		public const int WITCH_STICKY = 30;
		public const int HUNTER_STICKY = 31;
		public const int COUNT = 32;

		public const int REEL_HUNTER = 1;
		public const int REEL_WITCH = 3;
	}

	public enum HanselsGretelsBonusTypes
	{
		HANSEL_SYMBOL_SWITCH,
		HANSEL_SECOND_CHANCE,
		HANSEL_GET_PRIZE,
		FS_OUTRO_ANIMATION,
		HANSEL_OUTRO_AS_NORMAL_SPIN
	}
}
