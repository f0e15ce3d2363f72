/*
 * Defines the payload objects for the slot's event traffic, each a subclass of SlotEvent whose
 * constructor stamps eventType with its own SlotEventTypes value so a receiver can tell them
 * apart. Most carry nothing else. The rest hold public fields, and where a constructor takes
 * arguments it copies them straight into those fields, with no checks or derived values. Fields
 * that no constructor takes, such as bonusID, keep their default until the sender sets them.
 * SlotEventForceReelStops is built in two steps: its constructor adds the first set of stops and
 * SetReelStops appends the others.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot {
	public class SlotEventShowAchievements : SlotEvent {
		public SlotEventShowAchievements() {
			this.eventType = SlotEventTypes.SHOW_ACHIEVEMENTS;
		}
	}
	
	public class SlotEventHideAchievements : SlotEvent {
		public SlotEventHideAchievements() {
			this.eventType = SlotEventTypes.HIDE_ACHIEVEMENTS;
		}
	}
	
	public class SlotEventSpinEnded : SlotEvent {
		public SlotEventSpinEnded() {
			this.eventType = SlotEventTypes.SPIN_ENDED;
		}
	}
	
	public class SlotEventWinningSpin : SlotEvent {
		public SlotEventWinningSpin() {
			this.eventType = SlotEventTypes.WINNING_SPIN;
		}
	}
	
	public class SlotEventLosingSpin : SlotEvent {
		public SlotEventLosingSpin() {
			this.eventType = SlotEventTypes.LOSING_SPIN;
		}
	}

	public class SlotEventVetoHasBeenCalled : SlotEvent {
		public SlotEventVetoHasBeenCalled() {
			this.eventType = SlotEventTypes.VETO_HAS_BEEN_CALLED;
		}
	}
	
	public class SlotEventShowPaycharts : SlotEvent {
		public SlotEventShowPaycharts() {
			this.eventType = SlotEventTypes.SHOW_PAYCHARTS;
		}
	}
	
	public class SlotEventClosePaycharts : SlotEvent {
		public SlotEventClosePaycharts() {
			this.eventType = SlotEventTypes.CLOSE_PAYCHARTS;
		}
	}
	
	public class SlotEventEnableInput : SlotEvent {
		public SlotEventEnableInput() {
			this.eventType = SlotEventTypes.ENABLE_INPUT;
		}
	}
	
	public class SlotEventDisableInput : SlotEvent {
		public SlotEventDisableInput() {
			this.eventType = SlotEventTypes.DISABLE_INPUT;
		}
	}
	
	public class SlotEventHandPay : SlotEvent {
		public SlotEventHandPay() {
			this.eventType = SlotEventTypes.HAND_PAY;
		}
	}
	
	public class SlotEventDoCashout : SlotEvent {
		/// <summary>
		/// Starts true, so a cashout event that no caller changes reports "Leave Slot: True" from
		/// ToString.
		/// </summary>
		public bool bDoLeaveSlot				= true;
		
		public SlotEventDoCashout() {
			this.eventType = SlotEventTypes.DO_CASHOUT;
		}

		/// <summary>
		/// Puts the flag's value in log output, for example "[SlotEventDoCashout]: Leave Slot:
		/// False" once a sender has set it to false.
		/// </summary>
		public override string ToString() {
			return "[SlotEventDoCashout]: Leave Slot: " + bDoLeaveSlot.ToString();
		}
	}
	
	public class SlotEventFinishedLoading : SlotEvent {
		public SlotEventFinishedLoading() {
			this.eventType = SlotEventTypes.FINISHED_LOADING;
		}
	}
	
	public class SlotEventInsufficientFundsBet : SlotEvent {
		public SlotEventInsufficientFundsBet() {
			this.eventType = SlotEventTypes.INSUFFICIENT_FUNDS_BET;
		}
	}
	
	public class SlotEventForceReelStops : SlotEvent {
		/// <summary>
		/// One list of stops per reel set, in order. Index 0 holds the list passed to the
		/// constructor, which is added before SetReelStops can append the rest.
		/// </summary>
		public PhantomArrayList<PhantomArrayList<int>> reelStops = new PhantomArrayList<PhantomArrayList<int>>();
		
		public SlotEventForceReelStops(PhantomArrayList<int> stops) {
			this.eventType = SlotEventTypes.FORCE_REEL_STOPS;		
			reelStops.Add(stops);	
		}
		
		/// <summary>
		/// Appends pList_Stops[0] through pList_Stops[nReelSets - 2]. For nReelSets = 3 the loop
		/// runs with i = 1 and 2, adding pList_Stops[0] and pList_Stops[1], so one call leaves
		/// three entries counting the constructor's. For nReelSets of 1 or less it adds nothing.
		/// pList_Stops needs at least nReelSets - 1 lists, and nothing is cleared first, so a
		/// second call adds to what is already there.
		/// </summary>
		public void SetReelStops(int nReelSets, PhantomArrayList<PhantomArrayList<int>> pList_Stops) {			
			for (int i = 1; i < nReelSets; i++) {
					reelStops.Add(pList_Stops[i - 1]);	// -1 to offset the 1 we already added in contructor
			}
		}
	}
	
	public class SlotEventClearWinningLines : SlotEvent {
		public SlotEventClearWinningLines() {
			this.eventType = SlotEventTypes.CLEAR_WINNING_LINES;
		}
	}

	/// <summary>
	/// A spin starts, with its lines, bets and whether it was free.
	/// </summary>
	public class SlotEventSpinStarted : SlotEvent {
		public long linesBet;
		public int numberOfPaylines;
		public long betPerLine;
		public long maxBetPerLine;
		public long totalBet;
		public long maxBet;
		public bool bFreeSpin;
		public long featureBet;
		public int linesPerBet;

		/// <summary>
		/// Every argument is stored as given. totalBet and maxBet come from the caller and are not
		/// computed here from linesBet, betPerLine or the other values, so a sender must keep them
		/// consistent itself.
		/// </summary>
		public SlotEventSpinStarted(long linesBet, int numberOfPaylines, long betPerLine, long maxBetPerLine, long totalBet, long maxBet, bool bFreeSpin, long featureBet, int linesPerBet) {
			this.eventType = SlotEventTypes.SPIN_STARTED;
			this.linesBet = linesBet;
			this.numberOfPaylines = numberOfPaylines;
			this.betPerLine = betPerLine;
			this.maxBetPerLine = maxBetPerLine;
			this.totalBet = totalBet;
			this.maxBet = maxBet;
			this.bFreeSpin = bFreeSpin;
			this.featureBet = featureBet;
			this.linesPerBet = linesPerBet;
		}
	}

	public class SlotEventLinePay : SlotEvent {
		public int symbolRank;
		public int symbolCount;
		public bool bDoingFreeSpins;
		public long credits;

		/// <summary>
		/// Records a single line pay as the sender reports it; credits is not worked out from
		/// symbolRank or symbolCount here.
		/// </summary>
		public SlotEventLinePay(int symbolRank, int symbolCount, bool bDoingFreeSpins, long credits) {
			this.eventType = SlotEventTypes.LINE_PAY;
			this.symbolRank = symbolRank;
			this.symbolCount = symbolCount;
			this.bDoingFreeSpins = bDoingFreeSpins;
			this.credits = credits;
		}
	}

	public class SlotEventScatterPay : SlotEvent {
		public int symbolCount;
		public bool bDoingFreeSpins;
		public long credits;

		/// <summary>
		/// Same as a line pay but with no symbol rank, since only the count of symbols is reported.
		/// </summary>
		public SlotEventScatterPay(int symbolCount, bool bDoingFreeSpins, long credits) {
			this.eventType = SlotEventTypes.SCATTER_PAY;
			this.symbolCount = symbolCount;
			this.bDoingFreeSpins = bDoingFreeSpins;
			this.credits = credits;
		}
	}

	/// <summary>
	/// A spin's win is paid: its credits, the bet, the denomination and the kind of spin.
	/// </summary>
	public class SlotEventPayout : SlotEvent {
		public int gameType;
		public long creditsPaid;
		public long creditsBet;
		public int denom;
		public bool bDreamWorld;
		public bool bDoingFreeSpins;
		public bool bPaidForSpin;

		/// <summary>
		/// Passes 0 as gameType to the full constructor, so senders that name no game type get 0.
		/// In both constructors the credits argument lands in creditsPaid and betAmount lands in
		/// creditsBet.
		/// </summary>
		public SlotEventPayout(long credits, long betAmount, int denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
			: this(0, credits, betAmount, denom, bDreamWorld, bDoingFreeSpins, bPaidForSpin) {
		}

		public SlotEventPayout(int gameType, long credits, long betAmount, int denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin) {
			this.eventType = SlotEventTypes.PAYOUT;
			this.gameType = gameType;
			this.creditsPaid = credits;
			this.creditsBet = betAmount;
			this.denom = denom;
			this.bDreamWorld = bDreamWorld;
			this.bDoingFreeSpins = bDoingFreeSpins;
			this.bPaidForSpin = bPaidForSpin;
		}
	}

	public class SlotEventShowWinningLine : SlotEvent {
		public PhantomArrayList<WinningLineInfo> winningLines;
		/// <summary>
		/// Kept as passed in; nothing here checks it against the size of winningLines, so a
		/// receiver indexing the list relies on the sender's value being in range.
		/// </summary>
		public int currentShowingIndex;
		public bool bShowAll;

		public SlotEventShowWinningLine(PhantomArrayList<WinningLineInfo> lines, int lineIndex, bool bShowAll) {
			this.eventType = SlotEventTypes.SHOW_WINNING_LINE;
			this.winningLines = lines;
			this.currentShowingIndex = lineIndex;
			this.bShowAll = bShowAll;
		}
	}

	/// <summary>
	/// A game's own event, by id, with an amount.
	/// </summary>
	public class SlotEventSlotSpecialEvent : SlotEvent {
		public int specialEventID;
		public int increment;

		/// <summary>
		/// Both values are stored unchanged; what each specialEventID means is left to whoever
		/// handles the event.
		/// </summary>
		public SlotEventSlotSpecialEvent(int specialEventID, int increment) {
			this.eventType = SlotEventTypes.SLOT_SPECIAL_EVENT;
			this.specialEventID = specialEventID;
			this.increment = increment;
		}
	}

	public class SlotEventBonusStarted : SlotEvent {
		public bool bHideHUDItems;
		/// <summary>
		/// Not set by the constructor, so it stays 0 unless the sender assigns it after
		/// construction.
		/// </summary>
		public int bonusID;

		public SlotEventBonusStarted(bool bHideHUDItems) {
			this.eventType = SlotEventTypes.BONUS_STARTED;
			this.bHideHUDItems = bHideHUDItems;
		}
	}

	public class SlotEventBonusEnded : SlotEvent {
		/// <summary>
		/// Left at 0 by the constructor, so a receiver sees 0 unless the sender fills it in before
		/// dispatch.
		/// </summary>
		public int bonusID;

		public SlotEventBonusEnded() {
			this.eventType = SlotEventTypes.BONUS_ENDED;
		}
	}

	public class SlotEventFreeSpinsTriggered : SlotEvent {
		public SlotEventFreeSpinsTriggered() {
			this.eventType = SlotEventTypes.FREE_SPINS_TRIGGERED;
		}
	}

	public class SlotEventFreeSpinsStarted : SlotEvent {
		public SlotEventFreeSpinsStarted() {
			this.eventType = SlotEventTypes.FREE_SPINS_STARTED;
		}
	}

	public class SlotEventFreeSpinsEnded : SlotEvent {
		public long creditsWon;
		public int denom;
		public bool bDreamWorld;
		public int freeSpinsID;

		/// <summary>
		/// Stores the finished round's totals as given; creditsWon is not recomputed from denom
		/// here.
		/// </summary>
		public SlotEventFreeSpinsEnded(long creditsWon, int denom, bool bDreamWorld, int freeSpinsID) {
			this.eventType = SlotEventTypes.FREE_SPINS_ENDED;
			this.creditsWon = creditsWon;
			this.denom = denom;
			this.bDreamWorld = bDreamWorld;
			this.freeSpinsID = freeSpinsID;
		}
	}

	public class SlotEventDashInfo : SlotEvent {
		public long betPerLine;

		public SlotEventDashInfo(long betPerLine) {
			this.eventType = SlotEventTypes.DASH_INFO;
			this.betPerLine = betPerLine;
		}
	}

	public class SlotEventInsertMoney : SlotEvent {
		public bool bShowCash;

		/// <summary>
		/// Only the flag is stored; how bShowCash changes the display is up to the receiver.
		/// </summary>
		public SlotEventInsertMoney(bool bShowCash) {
			this.eventType = SlotEventTypes.INSERT_MONEY;
			this.bShowCash = bShowCash;
		}
	}
}
