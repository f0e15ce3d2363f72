/*
 * Maps server JSON onto two record types for a board-style reward and a property's ownership
 * state. Both classes opt in to serialization, so Json.NET reads only members marked with
 * JsonProperty. The reward record keeps its data in private fields that carry those keys, and
 * exposes them through read-only properties.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	[JsonObject(MemberSerialization.OptIn)]
	public class JPMonopolyRewardRecord : SGRecord
	{
		[JsonProperty("status")] private string m_status;	
		[JsonProperty("pieceCollected")] private JPMonopolyPropertyRecord m_pieceCollected;
		[JsonProperty("creditsAwarded")] private int m_creditsAwarded;
		[JsonProperty("cardsToAward")] private bool m_cardsToAward;
		
		/// <summary>
		/// The private setters are never called here, so values reach the record only when Json.NET
		/// writes the annotated fields during deserialization.
		/// </summary>
		public string Status { get { return m_status; } private set { m_status = value; } }
		public JPMonopolyPropertyRecord PieceCollected { get { return m_pieceCollected; } private set { m_pieceCollected = value; } }
		public int CreditsAwarded { get { return m_creditsAwarded; } private set { m_creditsAwarded = value; } }
		public bool CardsToAward { get { return m_cardsToAward; } private set { m_cardsToAward = value; } }

		public override string ToString()
		{
			// PieceCollected is formatted through its own ToString, so a null piece prints as an
			// empty slot in the string.
			return string.Format("[JPMonopolyRewardRecord: Status={0}, PieceCollected={1}, CreditsAwarded={2}, CardsToAward={3}]", Status, PieceCollected, CreditsAwarded, CardsToAward);
		}
	}

	[JsonObject(MemberSerialization = MemberSerialization.OptIn)]
	public class JPMonopolyVariablePropertyRecord : SGRecord
	{
		public bool Owned;
		public int Houses;
		public int Hotels;

		public override string ToString()
		{
			return string.Format("[JPMonopolyVariablePropertyRecord: Owned={0}, Houses={1}, Hotels={2}]", Owned, Houses, Hotels);
		}
	}
}
