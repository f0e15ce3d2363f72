/*
 * Holds the board-game state sent as JSON and turns its packed ownership data into one record per
 * space. Newtonsoft fills the private fields through their JsonProperty attributes, and the
 * properties read them back through private setters. MonopolyVariableSpaces is not serialized: it
 * changes only when CreateVariableSpaces decodes MonopolyVariableSpacesBitfield, so that call has
 * to follow any load that should refresh the board. The Destroy methods null out the card reward,
 * the monopoly reward, the dice roll and the Kontagent data, so later readers see them as absent.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	[JsonObject ("monopoly", MemberSerialization = MemberSerialization.OptIn)]
	public class JPMonopolyGameFeature : JPMonopolyConfig
	{
		[JsonProperty ("position")]	private int m_position;
		[JsonProperty ("rolls")] 	private int m_rolls;
		[JsonProperty ("spins")] 	private int m_spins;
		[JsonProperty ("total_spins")] 	private int m_total_spins;
		[JsonProperty ("spin_rolls")] 	private int m_spin_rolls;
		[JsonProperty ("cards")] 	private int m_cards;
		[JsonProperty ("token_id"),] 	private int m_token_id;
		[JsonProperty ("total_rolls"),] 	private int m_total_rolls;
		[JsonProperty ("status")] 	private string m_status;
		[JsonProperty ("prior_rolls"),] 	private int m_prior_rolls;
		[JsonProperty ("monopoly_pieces_needed")] 	private int m_monopoly_pieces_needed;
		[JsonProperty ("help_text")] 	private string m_help_ad;
		[JsonProperty ("constant_spaces")] 	private JPMonopolyConstantPropertyRecord[] m_monopoly_constant_spaces;
		/// <summary>
		/// This public field has no JsonProperty, so JSON never reads or writes it.
		/// CreateVariableSpaces assigns it, and other code can also set it directly.
		/// </summary>
		public JPMonopolyVariablePropertyRecord[] MonopolyVariableSpaces;
		/// <summary>
		/// Holds three strings: the bits per space, the number of spaces, and a hexadecimal string
		/// with every space packed together. CreateVariableSpaces consumes all three.
		/// </summary>
		[JsonProperty ("spaces")] 	private string[] m_monopoly_variable_spaces_bitfield;
		[JsonProperty ("token_names")] 	private string[] m_monopoly_token_names;
		[JsonProperty ("tokens_unlocked")] 	private bool[] m_monopoly_tokens_unlocked;
		[JsonProperty ("dice_roll")] 	private int[] m_dice_roll;
		[JsonProperty ("monopoly_reward")] 	private JPMonopolyRewardRecord m_monopoly_reward;
		[JsonProperty ("card_reward")] 	private JPMonopolyCardRewardRecord m_card_reward;
		[JsonProperty ("tokens")] 	private int m_tokens;
		[JsonProperty ("tokens_per_roll")] 	private int m_tokens_per_roll;
		[JsonProperty ("coins_awarded")] 	private int m_coins_awarded;
		[JsonProperty ("credits_for_completion")] 	private int m_credits_for_completion;
		[JsonProperty ("rent_scalar")] 	private int m_rent_scalar;
		[JsonProperty ("KontagentExtra")] 	private Dictionary<string, string> m_KontagentExtra;
		[JsonProperty ("KontagentCalls")] 	private JPMonopolyKontagentCallRecord[] m_KontagentCalls;
		
		public JPMonopolyGameFeature () : base ()
		{
		}
		
		public int Position {
			get { return m_position;	}
			private set { m_position = value; }
		}
		
		public int Rolls {
			get { return m_rolls; }
			private set { m_rolls = value; }
		}
		
		public int Spins {
			get { return m_spins; }
			private set { m_spins = value; }
		}

		public int TotalSpins {
			get { return m_total_spins; }
			private set { m_total_spins = value; }
		}

		public int SpinRolls {
			get { return m_spin_rolls; }
			private set { m_spin_rolls = value; }
		}

		public int Cards {
			get { return m_cards; }
			private set { m_cards = value; }
		}

		public int TokenID {
			get { return m_token_id; }
			private set { m_token_id = value; }
		}

		public int TotalRolls {
			get { return m_total_rolls; }
			private set { m_total_rolls = value; }
		}

		public string Status {
			get { return m_status; }
			private set { m_status = value; }
		}

		public int PriorRolls {
			get { return m_prior_rolls; }
			private set { m_prior_rolls = value; }
		}
		
		public int MonopolyPiecesNeeded {
			get { return m_monopoly_pieces_needed; }
			private set { m_monopoly_pieces_needed = value; }
		}
		
		public string HelpAd {
			get { return m_help_ad; }
			private set { m_help_ad = value; }
		}
		
		public JPMonopolyConstantPropertyRecord[] MonopolyConstantSpaces {
			get { return m_monopoly_constant_spaces; }
			private set { m_monopoly_constant_spaces = value; }
		}
		
		public string[] MonopolyVariableSpacesBitfield {
			get { return m_monopoly_variable_spaces_bitfield; }
			private set { m_monopoly_variable_spaces_bitfield = value; }
		}

		public string[] MonopolyTokenNames {
			get { return m_monopoly_token_names; }
			private set { m_monopoly_token_names = value; }
		}
		
		public bool[] MonopolyTokensUnlocked {
			get { return m_monopoly_tokens_unlocked; }
			private set { m_monopoly_tokens_unlocked = value; }
		}
		
		public int[] DiceRoll {
			get { return m_dice_roll; }
			private set { m_dice_roll = value; }
		}
		
		public JPMonopolyRewardRecord MonopolyReward {
			get { return m_monopoly_reward; }
			private set { m_monopoly_reward = value; }
		}
		
		public JPMonopolyCardRewardRecord CardReward {
			get { return m_card_reward; }
			private set { m_card_reward = value; }
		}
		
		public int Tokens {
			get { return m_tokens; }
			private set { m_tokens = value; }
		}
		
		public int TokensPerRoll {
			get { return m_tokens_per_roll; }
			private set { m_tokens_per_roll = value; }
		}
		
		public int CoinsAwarded {
			get { return m_coins_awarded; }
			private set { m_coins_awarded = value; }
		}
		
		public int CreditsForCompletion {
			get { return m_credits_for_completion; }
			private set { m_credits_for_completion = value; }
		}
		
		public int RentScalar {
			get { return m_rent_scalar; }
			private set { m_rent_scalar = value; }
		}
		
		public Dictionary<string, string> KontagentExtra {
			get { return m_KontagentExtra; }
			private set { m_KontagentExtra = value; }
		}
		
		public JPMonopolyKontagentCallRecord[] KontagentCalls {
			get { return m_KontagentCalls; }
			private set { m_KontagentCalls = value; }
		}
		
		/// <summary>
		/// Looks up the global client on every read; the as cast yields null when that client does
		/// not implement IJPClient.
		/// </summary>
		public IJPClient Client {
			get { return SGSingleton<SGGlobals>.Instance.Client as IJPClient; }
		}
		
		#region implemented abstract members of SGRecord
		
		public override string ToString ()
		{
			return string.Format ("[JPMonopolyGameDataRecord: Position={0},Rolls={1},Spins={2},TotalSpins={3},SpinRolls={4},Cards={5},TokenID={6},TotalRolls={7},Status={8},PriorRolls={9},MonopolyPiecesNeeded={10},HelpAd={11}]", 
			                     new object[]{Position, Rolls, Spins, TotalSpins, SpinRolls, Cards, TokenID, TotalRolls, Status, PriorRolls, 
				MonopolyPiecesNeeded, HelpAd});
		}
		
		#endregion
		
		public void DestroyCardReward ()
		{
			CardReward = null;
		}
		
		public void DestroyMonopolyReward ()
		{
			MonopolyReward = null;
		}
		
		public void DestroyDiceRoll ()
		{
			DiceRoll = null;
		}
		
		/// <summary>
		/// Clears the extra map and the call list together, so neither is left over without the
		/// other.
		/// </summary>
		public void DestroyKontagentData ()
		{
			KontagentExtra = null;
			KontagentCalls = null;
		}

		/// <summary>
		/// Rebuilds MonopolyVariableSpaces from the packed bitfield. A null array or one whose
		/// length is not 3 leaves the result null. A width or count that is not numeric makes
		/// Convert.ToInt32 throw before anything is assigned.
		/// </summary>
		public void CreateVariableSpaces()
		{
			JPMonopolyVariablePropertyRecord[] spaces = null;

			if ((MonopolyVariableSpacesBitfield != null) && (MonopolyVariableSpacesBitfield.Length == 3))
			{
				int digits_per_property = Convert.ToInt32(MonopolyVariableSpacesBitfield[0]);
				int property_count = Convert.ToInt32(MonopolyVariableSpacesBitfield[1]);
				// Lower-casing lets upper-case hex digits match the 'a' to 'f' branch below.
				string bitfield = MonopolyVariableSpacesBitfield[2].ToLower();

				// digit_count counts the bits buffered in bits, adding four for each hex
				// character, not the number of characters.
				int digit_count = 0;
				int bits = 0;
				// Masks the low digits_per_property bits. For example, a width of 3 gives 7, which
				// is also the value that marks a hotel.
				int mask = ((1 << digits_per_property) - 1);

				spaces = new JPMonopolyVariablePropertyRecord[property_count];

				for (int i = 0; i < property_count; i++)
				{
					// Takes hex characters from the end of the string, least significant first,
					// until one space's worth of bits is buffered or the string runs out. After it
					// runs out, later spaces decode from any leftover bits and then from zero, so
					// they come out unowned.
					while (digit_count < digits_per_property && bitfield.Length > 0)
					{
						char c = bitfield[bitfield.Length - 1];

						// A character that is not a hex digit is still removed and still advances
						// digit_count by four, but it adds nothing to bits.
						if ((c >= '0') && (c <= '9'))
						{
							bits |= ((c - '0') << digit_count);
						}
						else
							if ((c >= 'a') && (c <= 'f'))
							{
							bits |= (((c - 'a') + 10) << digit_count);
							}

						bitfield = bitfield.Remove(bitfield.Length - 1);

						digit_count += 4;
					}

					// Example with width 3, two spaces and "2f". The first pass buffers f (15),
					// and 15 & 7 = 7 equals the mask, so the space is owned with a hotel. One bit,
					// of value 1, is left over. Then '2' adds 2 << 1, giving 5, so the second
					// space is owned with 4 houses.
					int this_space = (bits & (mask));

					JPMonopolyVariablePropertyRecord record = new JPMonopolyVariablePropertyRecord();

					// A value of 0 means unowned, the all-ones value means one hotel, and anything
					// in between means owned with that value minus one houses.
					if (this_space == 0)
					{
						record.Owned = false;
						record.Houses = 0;
						record.Hotels = 0;
					}
					else
						if (this_space == mask)
					{
						record.Owned = true;
						record.Houses = 0;
						record.Hotels = 1;
					}
					else
							if ((this_space >= 1) && (this_space < mask))
					{
						record.Owned = true;
						record.Houses = this_space - 1;
						record.Hotels = 0;
					}

					spaces[i] = record;

					// Drops the bits just used and keeps any surplus from the last hex character
					// for the next space.
					digit_count -= digits_per_property;
					bits >>= digits_per_property;
				}
			}

			MonopolyVariableSpaces = spaces;
		}
	}
}
