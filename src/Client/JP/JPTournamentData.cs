/*
 * Tournament configuration and live tournament state. JPTournamentTestGroupConfig adds a base
 * prize to JPConfig and answers group membership from the virtual Enabled property.
 * JPTournamentDataRecord overrides Enabled with its own field and raises EnabledChange only on a
 * real change. It also carries the tournament id, timers, prize figures and two rank lists. The
 * player rank record extends the leader rank record with a position.
 */
using Newtonsoft.Json;
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	[JsonObject("tournament", MemberSerialization = MemberSerialization.OptIn)]
	public class JPTournamentDataRecord : JPTournamentTestGroupConfig
	{
		/// <summary>
		/// Holds the state behind the overridden Enabled. IsInTournamentGroup in the base reads
		/// Enabled virtually, so on this class it sees this field.
		/// </summary>
		private bool enabled;

		public JPTournamentDataRecord() : base()
		{
			//Nothing.
		}

		public override bool Enabled
		{
			get
			{
				return enabled;
			}
			protected set
			{
				// Fires only on a real change: false to true invokes OnChanged once, and a second
				// true does nothing. EnabledChange has no initializer here, so it must be assigned
				// before Enabled first changes, or the invoke dereferences null.
				if (enabled != value)
				{
					enabled = value;
					EnabledChange.OnChanged.Invoke(value);
				}
			}
		}
		
		public SGBoolPropertyChangedEvent EnabledChange { get; set; }

		[JsonProperty("id")]
		public int TournamentId { get; protected set; }

		[JsonProperty("completed")]
		public bool TournamentCompleted { get; protected set; }

		[JsonProperty("players")]
		public JPTournamentPlayerRankRecord[] Players { get; protected set; }

		[JsonProperty("leaders")]
		public JPTournamentLeaderRankRecord[] Leaders { get; protected set; }

		[JsonProperty("seconds_remaining")]
		public int SecondsLeftInTournament { get; protected set; }
		
		[JsonProperty("prize_credits")]
		public long PrizePool { get; protected set; }
		
		[JsonProperty("payout")]
		public long PrizePayout { get; protected set; }

		[JsonProperty("contribution")]
		public long Contribution { get; protected set; }

		[JsonProperty("player_count")]
		public int NumberOfPlayers { get; protected set; }
		
		[JsonProperty("next_starts")]
		public int SecondsToNextTournament { get; protected set; }

		public void ResetCooldown()
		{
			// Zeroes the countdown locally; a later payload with "next_starts" overwrites it.
			SecondsToNextTournament = 0;
		}
		
		public void ResetTournamentCompleted()
		{
			TournamentCompleted = false;
		}

		public override void ResetToDefaults()
		{
			base.ResetToDefaults();
		}
	}

	[JsonObject(MemberSerialization.OptIn)]
	public class JPTournamentLeaderRankRecord : IJPTournamentLeaderRankRecord
	{
		public JPTournamentLeaderRankRecord() : base()
		{
		}

		[JsonProperty("player_id")]
		public int PlayerId { get; protected set; }

		[JsonProperty("user_id")]
		public string UserId { get; protected set; }

		[JsonProperty("facebook_id")]
		public string FacebookId { get; protected set; }
		
		[JsonProperty("first_name")]
		public string FirstName { get; protected set; }

		[JsonProperty("score")]
		public long PlayerScore { get; protected set; }

		[JsonProperty("contribution")]
		public long PlayerContribution { get; protected set; }

		[JsonProperty("platform")]
		public string PlayerPlatform { get; protected set; }

		public string ScoreForPlayer()
		{
			// new decimal(1000, 0, 0, false, 1) is 1000 with one decimal place, which is 100.0, so
			// the score is divided by 100. For example, 12345 becomes 123.45, and "C" formats it
			// as currency in the current culture.
			decimal retval = PlayerScore / new decimal(1000, 0, 0, false, 1);
			return retval.ToString("C");
		}
	}
	
	[JsonObject(MemberSerialization.OptIn)]
	public class JPTournamentPlayerRankRecord : JPTournamentLeaderRankRecord, IJPTournamentLeaderRankRecord, IJPTournamentPlayerRankRecord
	{
		public JPTournamentPlayerRankRecord() : base()
		{
		}

		[JsonProperty("position")]
		public int PlayerRank { get; protected set; }
	}

	[JsonObject("tournament_abstract", MemberSerialization = MemberSerialization.OptIn)]
	public class JPTournamentTestGroupConfig : JPConfig
	{
		public JPTournamentTestGroupConfig() : base()
		{
			//Nothing.
		}

		[JsonProperty("base_prize")]
		public long BasePrize { get; protected set; }

		/// <summary>
		/// Virtual, so a subclass can base membership on something other than Enabled.
		/// </summary>
		public virtual bool IsInTournamentGroup()
		{
			return Enabled;
		}

		public override string ToString()
		{
			// Prints the fixed label with string.Empty as its value.
			return string.Format("Tournament Test Group Enabled: {0}", string.Empty);
		}
	}
}
