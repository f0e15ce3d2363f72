/*
 * Formats credit amounts for display and logs reel contents for debugging. GetCreditsString
 * chooses between full cash formatting, a shortened cash or credit form ending in k or M, and a
 * plain credits string, depending on its flags, the denomination and the bet. The int overload
 * widens its arguments and forwards them. DumpReel writes three log lines: a header, the whole
 * reel strip with braces around the window after the final stop, and the symbols the reel reports
 * for positions 1 to 4.
 */
using RENNOTIA.Foundation;
namespace RENNOTIA.Foundation.Slot
{
	public class PhantomSlotUtil
	{
		public static string GetCreditsString(int ivalue, SlotMachineDenominations m_eCurrentDenomination, bool bShowAsCash, bool bUseAbbreviation, bool usingCurrentDenomination, int betPerLine)
		{
			return PhantomSlotUtil.GetCreditsString((long)ivalue, m_eCurrentDenomination, bShowAsCash, bUseAbbreviation, usingCurrentDenomination, (long)betPerLine);
		}

		public static string GetCreditsString(long lvalue, SlotMachineDenominations m_eCurrentDenomination, bool bShowAsCash, bool bUseAbbreviation, bool usingCurrentDenomination, long betPerLine)
		{
			string result = string.Empty;
			if (bShowAsCash)
			{
				long amount = lvalue;
				if (usingCurrentDenomination)
				{
					// Credit counts become cents by multiplying by the denomination's value in
					// pennies, so the amount is in cents before any formatting.
					amount *= SlotUtilityFunctions.GetDenomInPennies(m_eCurrentDenomination);
				}
				// Denominations ordered before DEN_50C, or a bet per line under 100 when the
				// current denomination is not used, always get full cents formatting, even when
				// abbreviation is requested.
				if ((usingCurrentDenomination && m_eCurrentDenomination < SlotMachineDenominations.DEN_50C) || (!usingCurrentDenomination && betPerLine < 100L))
				{
					result = PhantomUtil.GetFormattedFromCents(amount, true, bShowAsCash, true);
				}
				else if (bUseAbbreviation && amount >= 1000000L)
				{
					// Cents are divided by 100 to whole dollars before counting digits. The
					// threshold of 1,000,000 cents means at least 10,000 dollars reach this point.
					amount /= 100L;
					result = amount.ToString();
					// The length of the digit string picks the suffix: 5 or 6 digits get k, and 7
					// or more get M. A "$" is then added in front.
					if (result.Length < 7)
					{
						if (result.Length >= 5)
						{
							int cutDigits = 3;
							for (int digit = result.Length - 2; cutDigits == 3 && digit > result.Length - 4; digit--)
							{
								string digitText = result.Substring(digit, 1);
								if (digitText != "0")
								{
									cutDigits = digit;
									result = result.Insert(result.Length - 3, ".");
								}
							}
							result = result.Substring(0, result.Length - cutDigits) + "k";
							result = result.Insert(0, "$");
						}
						else
						{
							result = PhantomUtil.GetFormattedFromCents(amount, true, bShowAsCash, false);
						}
					}
					else
					{
						int cutDigits = 6;
						for (int digit = result.Length - 5; cutDigits == 6 && digit > result.Length - 7; digit--)
						{
							string digitText = result.Substring(digit, 1);
							if (digitText != "0")
							{
								cutDigits = digit + 2;
								result = result.Insert(result.Length - 6, ".");
							}
						}
						result = result.Substring(0, result.Length - cutDigits) + "M";
						result = result.Insert(0, "$");
					}
				}
				else
				{
					// Cash that is not abbreviated keeps full cents formatting.
					result = PhantomUtil.GetFormattedFromCents(amount, true, bShowAsCash, false);
				}
			}
			else if (bUseAbbreviation)
			{
				// Without cash display, the raw credit value's digits are shortened using the same
				// length thresholds as the cash path, but with no "$" added.
				result = lvalue.ToString();
				if (result.Length < 7)
				{
					if (result.Length >= 5)
					{
						int cutDigits = 3;
						for (int digit = result.Length - 2; cutDigits == 3 && digit > result.Length - 4; digit--)
						{
							string digitText = result.Substring(digit, 1);
							if (digitText != "0")
							{
								cutDigits = digit;
								result = result.Insert(result.Length - 3, ".");
							}
						}
						result = result.Substring(0, result.Length - cutDigits) + "k";
					}
					else
					{
						// Values of four digits or fewer are not shortened and use the standard
						// credits format.
						result = PhantomUtil.GetFormattedCreditsString(lvalue);
					}
				}
				else
				{
					int cutDigits = 6;
					for (int digit = result.Length - 5; cutDigits == 6 && digit > result.Length - 7; digit--)
					{
						string digitText = result.Substring(digit, 1);
						if (digitText != "0")
						{
							cutDigits = digit + 2;
							result = result.Insert(result.Length - 6, ".");
						}
					}
					result = result.Substring(0, result.Length - cutDigits) + "M";
				}
			}
			else
			{
				result = PhantomUtil.GetFormattedCreditsString(lvalue);
			}
			return result;
		}

		public static void DumpReel(PhantomDebug.DebugLevelEnum debugLevel, SlotReel slotReel, int reelNumber)
		{
			int length = slotReel.iReelStrip.Length;
			string text = string.Empty;
			// Each log line is timestamped in milliseconds, so logs from several reels can be
			// ordered.
			PhantomDebug.Log(debugLevel, string.Concat(new object[]
			{
				" Reel ",
				reelNumber,
				" has ",
				length,
				"symbols. ",
				PhantomUtil.PhantomGetTimeMS()
			}));
			for (int i = 0; i < length; i++)
			{
				text = text + slotReel.iReelStrip[i] + " ";
				// The brace opens after the symbol at the final stop and closes after the symbol
				// four places later. This brackets the four symbols that follow the stop. The
				// strip does not wrap around, so if the stop is within four places of the end, no
				// closing brace is written.
				if (i == slotReel.iFinalReelStop)
				{
					text += "{ ";
				}
				if (i == slotReel.iFinalReelStop + 4)
				{
					text += "} ";
				}
			}
			PhantomDebug.Log(debugLevel, text + PhantomUtil.PhantomGetTimeMS());
			text = "Set Symbols {";
			for (int i = 1; i <= 4; i++)
			{
				text = text + slotReel.GetReelSymbol(i) + " ";
			}
			text += "}";
			PhantomDebug.Log(debugLevel, text);
		}
	}
}
