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
		/// Defaults to true, so a cash-out leaves the slot unless the sender clears this.
		/// </summary>
		public bool bDoLeaveSlot				= true;
		
		public SlotEventDoCashout() {
			this.eventType = SlotEventTypes.DO_CASHOUT;
		}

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
		/// Holds one list of stop positions per reel set, in reel set order. Index 0 always comes
		/// from the constructor.
		/// </summary>
		public PhantomArrayList<PhantomArrayList<int>> reelStops = new PhantomArrayList<PhantomArrayList<int>>();
		
		/// <summary>
		/// The given stops become reel set 0. Any further sets are added through SetReelStops.
		/// </summary>
		public SlotEventForceReelStops(PhantomArrayList<int> stops) {
			this.eventType = SlotEventTypes.FORCE_REEL_STOPS;		
			reelStops.Add(stops);	
		}
		
		/// <summary>
		/// Appends the stops for reel sets 1 to nReelSets-1 after the set added by the constructor,
		/// so pList_Stops holds only the extra sets. For example, nReelSets = 3 adds pList_Stops[0]
		/// and [1], giving three lists in total. An nReelSets of 1 or less adds nothing.
		/// pList_Stops needs at least nReelSets-1 entries, and each call appends again rather than
		/// replacing.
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
}
