/*
 * The player's profile, deserialized from JSON on top of SGPlayer. Level and Experience are held
 * in change-event wrappers, so listeners can follow them through .Value. The other fields are
 * plain values that the constructor sets to defaults until a payload replaces them.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	public class JPPlayerRecord : SGPlayer
	{
		public JPPlayerRecord () : base ()
		{
			// The wrappers must exist before their .Value is set a few lines below, or those
			// assignments would throw.
			Level = new SGIntPropertyChangedEvent();
			Experience = new SGLongPropertyChangedEvent();

			FacebookId = string.Empty;
			FirstName = "Unknown";
			Gender = 0;
			Level.Value = 0;
			MaxLevel = 0;
			Experience.Value = 0;
			NextLevelXP = 0;

			XPMultiplier = 0;

			LastBetAmount = 0;
			LastGameID = -1;

			LifetimeSpins = 0;
			LifetimePurchases = 0;
		}

		[JsonProperty("facebook_id")]
		public string FacebookId { get; private set; }

		[JsonProperty("first_name")]
		public string FirstName { get; private set; }

		[JsonProperty("gender")]
		public int Gender { get; private set; }

		/// <summary>
		/// Read the number through Level.Value; the property itself is the wrapper object, not an
		/// int.
		/// </summary>
		[JsonProperty("level")]
		public SGIntPropertyChangedEvent Level { get; private set; }

		[JsonProperty("max_level")]
		public int MaxLevel { get; private set; }

		[JsonProperty("experience")]
		public SGLongPropertyChangedEvent Experience { get; private set; }

		[JsonProperty("next_level_xp")]
		public long NextLevelXP { get; private set; }

		[JsonProperty("xp_multiplier")]
		public int XPMultiplier { get; private set; }

		[JsonProperty("last_bet_amount")]
		public int LastBetAmount { get; private set; }

		[JsonProperty("last_game_id")]
		public int LastGameID { get; private set; }

		[JsonProperty("total_lifetime_spins")]
		public int LifetimeSpins { get; private set; }

		/// <summary>
		/// LifetimePurchases is the only field with a public setter, so client code can update the
		/// count between payloads.
		/// </summary>
		[JsonProperty("total_purchase_count")]
		public int LifetimePurchases { get; set; }

		public override string ToString()
		{
			// The SGPlayer fields are appended on a new line. Level and Experience print through
			// the wrappers' own ToString.
			return string.Format("[JPPlayerRecord: FacebookId={0}, FirstName={1}, Gender={2}, Level={3}, MaxLevel={4}, Experience={5}, NextLevelXP={6}, XPMultiplier={7}, LastBetAmount={8}, LastGameID={9}, LifetimeSpins={10}, LifetimePurchases={11}]", FacebookId, FirstName, Gender, Level, MaxLevel, Experience, NextLevelXP, XPMultiplier, LastBetAmount, LastGameID, LifetimeSpins, LifetimePurchases) + "\n" + base.ToString();
		}
	}
}
