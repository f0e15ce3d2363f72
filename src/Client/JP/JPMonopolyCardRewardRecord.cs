/*
 * Opt-in JSON record for one card reward. Newtonsoft fills the private fields directly from their
 * keys. The public properties only read those fields back, because their private setters carry no
 * JsonProperty attribute.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	[JsonObject (MemberSerialization = MemberSerialization.OptIn)]
	public class JPMonopolyCardRewardRecord : SGRecord
	{
		[JsonProperty ("id")]
		                 private int m_card_id;
		[JsonProperty ("description")]
		                 private string m_description;
		[JsonProperty ("action")]
		                 private string m_cardAction;
		[JsonProperty ("weight")]
		                 private int m_weight;
		[JsonProperty ("minutes_to_award")]
		                 private int m_minutes_to_award;
		[JsonProperty ("game_id")]
		                 private bool m_game_id;
		
		/// <summary>
		/// Does no setup of its own. The integers and the bool read as their defaults and the
		/// strings as null until the JSON supplies them.
		/// </summary>
		public JPMonopolyCardRewardRecord () : base()
		{
		}
		
		public int CardID {
			get { return m_card_id;	}
			private set { m_card_id = value; }
		}
		
		public string Description {
			get { return m_description; }
			private set { m_description = value; }
		}
		
		public string CardAction {
			get { return m_cardAction; }
			private set { m_cardAction = value; }
		}
		
		public int Weight {
			get { return m_weight; }
			private set { m_weight = value; }
		}
		
		public int MinutesToAward {
			get { return m_minutes_to_award; }
			private set { m_minutes_to_award = value; }
		}

		public bool GameID {
			get { return m_game_id; }
			private set { m_game_id = value; }
		}

		/// <summary>
		/// Passes the values as an explicit object array so the six placeholders, {0} to {5}, match
		/// CardID through GameID in that order.
		/// </summary>
		public override string ToString ()
		{
			return string.Format ("[JPMonopolyCardRewardRecord: CardID={0},Description={1},CardAction={2},Weight={3},MinutesToAward={4},GameID={5}]", 
			                     new object[]{CardID, Description, CardAction, Weight, MinutesToAward, GameID});
		}
	}
}
