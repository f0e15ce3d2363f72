/*
 * Defines slot event classes whose only job is to stamp a fixed SlotEventTypes tag into the
 * inherited eventType field in their constructor. None of them adds fields or methods, so a
 * receiver can only tell them apart by class or tag. Each one derives from SlotEvent with a
 * parameterless constructor, except SlotEventFinishedPayout, which forwards all payout data to
 * SlotEventPayout and only changes the tag. Request events come in Internal and External groups
 * that use separate tags.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	public class SlotEventFinishedPayout : SlotEventPayout
	{
		public SlotEventFinishedPayout (int gameType, long credits, long betAmount, int denom, bool bDreamWorld, bool bDoingFreeSpins, bool bPaidForSpin)
			: base (gameType, credits, betAmount, denom, bDreamWorld, bDoingFreeSpins, bPaidForSpin)
		{
			// This runs after the SlotEventPayout constructor body, so FINISHED_PAYOUT is the
			// final tag even if the base constructor assigned a different one.
			eventType = SlotEventTypes.FINISHED_PAYOUT;
		}
	}


	/// <summary>
	/// The Internal group has max bet, repeat bet, line increment, bet increment and payglass. It
	/// has no decrement or payglass page requests, so code built on these tags cannot expect them
	/// here.
	/// </summary>
	public class SlotEventRequestMaxBetInternal : SlotEvent
	{
		public SlotEventRequestMaxBetInternal ()
		{
			eventType = SlotEventTypes.REQUEST_MAX_BET_INTERNAL;
		}
	}

	public class SlotEventRequestRepeatBetInternal : SlotEvent
	{
		public SlotEventRequestRepeatBetInternal ()
		{
			eventType = SlotEventTypes.REQUEST_REPEAT_BET_INTERNAL;
		}
	}

	public class SlotEventRequestLineIncrementInternal : SlotEvent
	{
		public SlotEventRequestLineIncrementInternal ()
		{
			eventType = SlotEventTypes.REQUEST_LINE_INCREMENT_INTERNAL;
		}
	}

	public class SlotEventRequestBetIncrementInternal : SlotEvent
	{
		public SlotEventRequestBetIncrementInternal ()
		{
			eventType = SlotEventTypes.REQUEST_BET_INCREMENT_INTERNAL;
		}
	}

	public class SlotEventRequestPayglassInternal : SlotEvent
	{
		public SlotEventRequestPayglassInternal ()
		{
			eventType = SlotEventTypes.REQUEST_PAYGLASS_INTERNAL;
		}
	}
	
	
	/// <summary>
	/// The External group repeats each Internal request under its own tag, so handlers can react
	/// differently to the same action depending on the group.
	/// </summary>
	public class SlotEventRequestMaxBetExternal : SlotEvent
	{
		public SlotEventRequestMaxBetExternal ()
		{
			eventType = SlotEventTypes.REQUEST_MAX_BET_EXTERNAL;
		}
	}
	
	public class SlotEventRequestRepeatBetExternal : SlotEvent
	{
		public SlotEventRequestRepeatBetExternal ()
		{
			eventType = SlotEventTypes.REQUEST_REPEAT_BET_EXTERNAL;
		}
	}
	
	public class SlotEventRequestLineIncrementExternal : SlotEvent
	{
		public SlotEventRequestLineIncrementExternal ()
		{
			eventType = SlotEventTypes.REQUEST_LINE_INCREMENT_EXTERNAL;
		}
	}

	/// <summary>
	/// Line and bet decrement exist only as External events and have no Internal class.
	/// </summary>
	public class SlotEventRequestLineDecrementExternal : SlotEvent
	{
		public SlotEventRequestLineDecrementExternal()
		{
			eventType = SlotEventTypes.REQUEST_LINE_DECREMENT_EXTERNAL;
		}
	}
	
	public class SlotEventRequestBetIncrementExternal : SlotEvent
	{
		public SlotEventRequestBetIncrementExternal ()
		{
			eventType = SlotEventTypes.REQUEST_BET_INCREMENT_EXTERNAL;
		}
	}

	public class SlotEventRequestBetDecrementExternal : SlotEvent
	{
		public SlotEventRequestBetDecrementExternal ()
		{
			eventType = SlotEventTypes.REQUEST_BET_DECREMENT_EXTERNAL;
		}
	}
	
	public class SlotEventRequestPayglassExternal : SlotEvent
	{
		public SlotEventRequestPayglassExternal ()
		{
			eventType = SlotEventTypes.REQUEST_PAYGLASS_EXTERNAL;
		}
	}
	
	/// <summary>
	/// Previous page, return to game and next page are External payglass requests with no Internal
	/// version.
	/// </summary>
	public class SlotEventRequestPayglassPreviousPageExternal : SlotEvent
	{
		public SlotEventRequestPayglassPreviousPageExternal ()
		{
			eventType = SlotEventTypes.REQUEST_PAYGLASS_PREVIOUS_PAGE_EXTERNAL;
		}
	}
	
	public class SlotEventRequestPayglassReturnToGameExternal : SlotEvent
	{
		public SlotEventRequestPayglassReturnToGameExternal ()
		{
			eventType = SlotEventTypes.REQUEST_PAYGLASS_RETURN_TO_GAME_EXTERNAL;
		}
	}
	
	public class SlotEventRequestPayglassNextPageExternal : SlotEvent
	{
		public SlotEventRequestPayglassNextPageExternal ()
		{
			eventType = SlotEventTypes.REQUEST_PAYGLASS_NEXT_PAGE_EXTERNAL;
		}
	}
	
	public class SlotEventRequestHotHotExternal : SlotEvent
	{
		public SlotEventRequestHotHotExternal ()
		{
			eventType = SlotEventTypes.REQUEST_HOTHOT_EXTERNAL;
		}
	}
	
	public class SlotEventRequestShowInsertMoneyExternal : SlotEvent
	{
		public SlotEventRequestShowInsertMoneyExternal ()
		{
			eventType = SlotEventTypes.REQUEST_SHOW_INSERT_MONEY_EXTERNAL;
		}
	}
	
	/// <summary>
	/// Despite sitting among the requests, this event carries no award data, only its tag.
	/// </summary>
	public class SlotEventSpecialAwardAcknowledged : SlotEvent
	{
		public SlotEventSpecialAwardAcknowledged ()
		{
			eventType = SlotEventTypes.SPECIAL_AWARD_ACKNOWLEDGED;
		}
	}
	
	
}
