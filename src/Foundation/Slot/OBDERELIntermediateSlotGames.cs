using UnityEngine;

namespace RENNOTIA.Foundation.Slot
{
	/// <summary>
	/// The OBDEREL games of five reels by four rows.
	/// </summary>
	public class OBDERELFiveByFourSlotGame : ClassicSlotGame
	{
	}

	/// <summary>
	/// The five-by-four games with the hold-and-respin feature, which may be switched on by a max
	/// bet.
	/// </summary>
	public class OBDERELFiveByFourHhsrSlotGame : OBDERELFiveByFourSlotGame
	{
		public static bool ActivateHHSROnMaxBet = false;
	}

	/// <summary>
	/// The OBDEREL games with colossal reels: the change-denomination button, the colossal UI and
	/// the heat meter are chosen by their controller.
	/// </summary>
	public class OBDERELColossalReelsSlotGame : ClassicSlotGame
	{
		public static bool CONFIG_bUseChangeDenomButton = true;
		public static bool CONFIG_bDisplayColossalUI = true;
		public static bool CONFIG_bDisplayInvertedHeatMeter = false;
	}

	/// <summary>
	/// The five-by-four G+ deluxe games. With CONFIG_UseTouchToStart a touch on the screen, while
	/// the game waits for a bet, spins with the bet as it stands.
	/// </summary>
	public class OBDEREL5x4GPlusDeluxeSlotGame : OBDERELFiveByFourSlotGame
	{
		public static bool CONFIG_UseTouchToStart = false;

		public override void HandleInput()
		{
			base.HandleInput();
			if (CONFIG_UseTouchToStart && Input.GetMouseButtonUp(0))
			{
				FireAction(SlotActions.PLAY_REPEAT_BET);
			}
		}
	}

	/// <summary>
	/// The G+ deluxe games of the WMS cabinet.
	/// </summary>
	public class WMSGPlusDeluxeSlotGame : OBDEREL5x4GPlusDeluxeSlotGame
	{
	}

	/// <summary>
	/// The OBDEREL money-burst games; their controller picks the JPSC layout.
	/// </summary>
	public class OBDERELMoneyBurstSlotGame : ClassicSlotGame
	{
		public static bool CONFIG_usingJpscFormat = false;
	}
}
