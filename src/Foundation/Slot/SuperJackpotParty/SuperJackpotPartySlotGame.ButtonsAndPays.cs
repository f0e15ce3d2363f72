/*
 * Extends the base classic-slot setup hooks, always calling the base version first, to place this
 * game's paychart buttons and five party-favor areas, rank and price the symbols, and set looping
 * sound samples to zero volume. Spin resets clear two one-shot sound flags. When a win pays out,
 * the win is scaled to a multiple of the per-line bet and bucketed into a level from 1 to 19,
 * nudged by how much of the maximum bet was wagered, and mapped to a free-spin music fade-in
 * delay. Small wins also start a random looping count-up sound, and the credit counter's start
 * time, start value and target are recorded for animation.
 */
using System;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.SuperJackpotParty
{
	public partial class SuperJackpotPartySlotGame : ClassicSlotGame
	{
		public override void InitButtons()
		{
			base.InitButtons();
			// The previous, return and next buttons each use one rectangle for their mouse-over,
			// normal and disabled states, so every state draws in the same place, and all three
			// rectangles lie inside this panel rectangle.
			this.paychartButtonPanelDrawRect = new PhantomRect(0.3359375f, 0.77416664f, 0.32734376f, 0.06111111f);
			this.paychartPrevButtonMODrawRect = new PhantomRect(0.3453125f, 0.7838889f, 0.0375f, 0.030555556f);
			this.paychartPrevButtonDrawRect = new PhantomRect(0.3453125f, 0.7838889f, 0.0375f, 0.030555556f);
			this.paychartPrevButtonDisabledDrawRect = new PhantomRect(0.3453125f, 0.7838889f, 0.0375f, 0.030555556f);
			this.paychartReturnButtonMODrawRect = new PhantomRect(0.4421875f, 0.78249997f, 0.11484375f, 0.033333335f);
			this.paychartReturnButtonDrawRect = new PhantomRect(0.4421875f, 0.78249997f, 0.11484375f, 0.033333335f);
			this.paychartReturnButtonDisabledDrawRect = new PhantomRect(0.4421875f, 0.78249997f, 0.11484375f, 0.033333335f);
			this.paychartNextButtonMODrawRect = new PhantomRect(0.61640626f, 0.7838889f, 0.0375f, 0.030555556f);
			this.paychartNextButtonDrawRect = new PhantomRect(0.61640626f, 0.7838889f, 0.0375f, 0.030555556f);
			this.paychartNextButtonDisabledDrawRect = new PhantomRect(0.61640626f, 0.7838889f, 0.0375f, 0.030555556f);
		}

		public override void InitAllOtherAssets()
		{
			base.InitAllOtherAssets();
			// Indices 0 to 4 are written, so partyFavorRects must already hold at least five
			// entries before this runs; the prize setup calls follow the rectangle assignments.
			this.partyFavorRects[0] = new PhantomRect(0.3515625f, 0.29444444f, 0.1171875f, 0.125f);
			this.partyFavorRects[1] = new PhantomRect(0.465625f, 0.3472222f, 0.0609375f, 0.18055555f);
			this.partyFavorRects[2] = new PhantomRect(0.5257813f, 0.29444444f, 0.1125f, 0.13055556f);
			this.partyFavorRects[3] = new PhantomRect(0.36484376f, 0.43611112f, 0.090625f, 0.119444445f);
			this.partyFavorRects[4] = new PhantomRect(0.53046876f, 0.4263889f, 0.103125f, 0.1388889f);
			this.SetupPresentPrizes();
			this.SetupFavorPrizes();
			this.InitWhackPooperAssets();
			// Both this sample and the disco loop are set to loop at volume 0, so they stay silent
			// until their volume is raised elsewhere.
			this.newBonusMusicSample.Loop();
			this.newBonusMusicSample.SetVolume(0f);
		}

		public override void InitPostAssetVariables()
		{
			base.InitPostAssetVariables();
			this.discoLoopSample.Loop();
			this.discoLoopSample.SetVolume(0f);
		}

		public override void ResetSpinBasedVariables()
		{
			// Base reset is not called here; only these two flags are cleared, letting the balloon
			// and disco-ball sounds play again on the next spin.
			this.balloonSoundPlayed = false;
			this.discoBallSoundPlayed = false;
		}

		public static string GetBonusStatsName(int iUniqueID)
		{
			// Only ID 0 yields a name; every other ID falls through to the empty string.
			int num = iUniqueID;
			if (num != 0)
			{
			}
			else
			{
				return "Free Spins";
			}
			return string.Empty;
		}

		public override void InitSymbolPays()
		{
			base.InitSymbolPays();
			// Symbols 2, 5 and 6 get no rank here and pay zero in every column below. The ranks
			// follow each symbol's last pay value in descending order: symbol 4 (5000) is rank 0
			// and symbol 1 (80) is rank 7.
			this.iSymbolRank[4] = 0;
			this.iSymbolRank[10] = 1;
			this.iSymbolRank[3] = 2;
			this.iSymbolRank[9] = 3;
			this.iSymbolRank[7] = 4;
			this.iSymbolRank[0] = 5;
			this.iSymbolRank[8] = 6;
			this.iSymbolRank[1] = 7;
			this.AddSymbolPay(0, 0, 0, 10, 30, 150);
			this.AddSymbolPay(1, 0, 0, 5, 15, 80);
			this.AddSymbolPay(2, 0, 0, 0, 0, 0);
			this.AddSymbolPay(3, 0, 0, 30, 100, 500);
			this.AddSymbolPay(4, 0, 10, 100, 500, 5000);
			this.AddSymbolPay(5, 0, 0, 0, 0, 0);
			this.AddSymbolPay(6, 0, 0, 0, 0, 0);
			this.AddSymbolPay(7, 0, 0, 15, 40, 200);
			this.AddSymbolPay(8, 0, 0, 5, 20, 100);
			this.AddSymbolPay(9, 0, 0, 20, 80, 400);
			this.AddSymbolPay(10, 0, 0, 50, 300, 1000);
		}

		public override void RenderPaylineLayer()
		{
			// The flag is set before base rendering so it is already in effect when this frame's
			// payline layer is drawn.
			this.highlighter.bForceSymbolClosed = true;
			base.RenderPaylineLayer();
		}

		public override void PlayPayingOutSound()
		{
			// Integer division scales the win to a multiple of the per-line bet. For example, a
			// win of 300 at 2 per line gives 150, which is above 129, so the level is 9.
			long totalWinAmount = this.GetTotalWinAmount() / (long)this.m_iBetPerLine;
			int num = 0;
			if (totalWinAmount > 10000000L)
			{
				num = 19;
			}
			else if (totalWinAmount > 1500L)
			{
				num = 18;
			}
			else if (totalWinAmount > 1250L)
			{
				num = 17;
			}
			else if (totalWinAmount > 1000L)
			{
				num = 16;
			}
			else if (totalWinAmount > 800L)
			{
				num = 15;
			}
			else if (totalWinAmount > 520L)
			{
				num = 14;
			}
			else if (totalWinAmount > 281L)
			{
				num = 13;
			}
			else if (totalWinAmount > 241L)
			{
				num = 12;
			}
			else if (totalWinAmount > 201L)
			{
				num = 11;
			}
			else if (totalWinAmount > 161L)
			{
				num = 10;
			}
			else if (totalWinAmount > 129L)
			{
				num = 9;
			}
			else if (totalWinAmount > 97L)
			{
				num = 8;
			}
			else if (totalWinAmount > 65L)
			{
				num = 7;
			}
			else if (totalWinAmount > 41L)
			{
				num = 6;
			}
			else if (totalWinAmount > 33L)
			{
				num = 5;
			}
			else if (totalWinAmount > 25L)
			{
				num = 4;
			}
			else if (totalWinAmount > 17L)
			{
				num = 3;
			}
			else if (totalWinAmount > 9L)
			{
				num = 2;
			}
			else
			{
				num = 1;
			}
			// The total bet is compared with thirds of the largest possible bet. With 20 paylines
			// at a maximum of 10 per line, that largest bet is 200, so a bet above about 133.3
			// raises the level by one and a bet below about 66.7 lowers it by one.
			if ((float)(this.m_iBetPerLine * this.m_iPaylinesBetCount) > (float)this.m_iNumberOfPaylines * (float)this.m_iMaxBetPerLine * 0.6666667f)
			{
				num++;
			}
			else if ((float)(this.m_iBetPerLine * this.m_iPaylinesBetCount) < (float)this.m_iNumberOfPaylines * (float)this.m_iMaxBetPerLine * 0.33333334f)
			{
				num--;
			}
			// The level is clamped back into 1 to 19 because the bet adjustment can push level 19
			// to 20 or level 1 to 0.
			if (num <= 0)
			{
				num = 1;
			}
			else if (num > 19)
			{
				num = 19;
			}
			switch (num)
			{
			// The default case cannot be reached after the clamp, and levels 1 and 2 both give a
			// delay of zero.
			case 1:
			default:
				this.m_fFreeSpinsMusicFadeInDelay = 0f;
				break;
			case 2:
				this.m_fFreeSpinsMusicFadeInDelay = 0f;
				break;
			case 3:
				this.m_fFreeSpinsMusicFadeInDelay = 450f;
				break;
			case 4:
				this.m_fFreeSpinsMusicFadeInDelay = 900f;
				break;
			case 5:
				this.m_fFreeSpinsMusicFadeInDelay = 1200f;
				break;
			case 6:
				this.m_fFreeSpinsMusicFadeInDelay = 1500f;
				break;
			case 7:
				this.m_fFreeSpinsMusicFadeInDelay = 2400f;
				break;
			case 8:
				this.m_fFreeSpinsMusicFadeInDelay = 2800f;
				break;
			case 9:
				this.m_fFreeSpinsMusicFadeInDelay = 3500f;
				break;
			case 10:
				this.m_fFreeSpinsMusicFadeInDelay = 3700f;
				break;
			case 11:
				this.m_fFreeSpinsMusicFadeInDelay = 5400f;
				break;
			case 12:
				this.m_fFreeSpinsMusicFadeInDelay = 6800f;
				break;
			case 13:
				this.m_fFreeSpinsMusicFadeInDelay = 9800f;
				break;
			case 14:
				this.m_fFreeSpinsMusicFadeInDelay = 15500f;
				break;
			case 15:
				this.m_fFreeSpinsMusicFadeInDelay = 22250f;
				break;
			case 16:
				this.m_fFreeSpinsMusicFadeInDelay = 28000f;
				break;
			case 17:
				this.m_fFreeSpinsMusicFadeInDelay = 34000f;
				break;
			case 18:
				this.m_fFreeSpinsMusicFadeInDelay = 39500f;
				break;
			case 19:
				this.m_fFreeSpinsMusicFadeInDelay = 48000f;
				break;
			}
			// The count-up loop plays only when the win is at most 25 times the total bet
			// (per-line bet times lines bet). Range(0, 2) returns 0 or 1, so each of the two
			// samples is equally likely.
			if (this.GetTotalWinAmount() <= 25L * this.m_iBetPerLine * this.m_iPaylinesBetCount)
			{
				if (UnityEngine.Random.Range(0, 2) == 0)
				{
					this.bupSample[0].Loop();
				}
				else
				{
					this.bupSample[1].Loop();
				}
				this.m_bPlayingCountup = true;
			}
			this.m_fCreditCounterStartTime = PhantomUtil.PhantomGetTimeMS();
			// During free spins the counter starts from the accumulated free-spin winnings;
			// otherwise it starts from the credit balance.
			if (this.m_bDoingFreeSpins)
			{
				this.m_iCreditCounterStartValue = this.m_i64FreeSpinWinAmount;
			}
			else
			{
				this.m_iCreditCounterStartValue = this.m_iCredits;
			}
			this.m_iCreditCounterWinValue = this.GetTotalWinAmount();
			this.m_fFreeSpinsMusicFadeInTimer = PhantomUtil.PhantomGetTimeMS();
			this.m_bShouldDoFreeSpinMusicFadeIn = true;
		}
	}
}
