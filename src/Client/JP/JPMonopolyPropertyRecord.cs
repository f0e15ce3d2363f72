/*
 * Opt-in JSON record for one board property whose ownership arrives directly. Owned, houses and
 * hotels come as plain JSON values, not through the packed bitfield that
 * JPMonopolyGameFeature.CreateVariableSpaces decodes. Newtonsoft writes the private fields, and
 * the properties read them back with private setters.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	[JsonObject (MemberSerialization = MemberSerialization.OptIn)]
	public class JPMonopolyPropertyRecord : SGRecord
	{
		[JsonProperty ("pid")]
		                 private int m_piece_id;
		/// <summary>
		/// This field is named property but maps to the "name" key and backs PropertyName.
		/// </summary>
		[JsonProperty ("name")]
		                 private string property;
		[JsonProperty ("gid")]
		                 private int m_group_id;
		[JsonProperty ("owned")]
		                 private bool m_owned;
		[JsonProperty ("houses")]
		                 private int m_houses;
		[JsonProperty ("hotels")]
		                 private int m_hotels;
		[JsonProperty ("coins")]
		                 private int m_coins;
		
		/// <summary>
		/// Does no setup: owned is false, the counts are 0 and the name is null until the JSON
		/// provides them.
		/// </summary>
		public JPMonopolyPropertyRecord () : base()
		{
		}
		
		public int PieceID {
			get { return m_piece_id; }
			private set { m_piece_id = value; }
		}
		
		public string PropertyName {
			get { return property; }
			private set { property = value; }
		}
		
		public int GroupID {
			get { return m_group_id; }
			private set { m_group_id = value; }
		}
		
		public bool Owned {
			get { return m_owned; }
			private set { m_owned = value; }
		}
		
		public int Houses {
			get { return m_houses; }
			private set { m_houses = value; }
		}
		
		public int Hotels {
			get { return m_hotels; }
			private set { m_hotels = value; }
		}
		
		public int Coins {
			get { return m_coins; }
			private set { m_coins = value; }
		}

		#region implemented abstract members of SGRecord
		
		/// <summary>
		/// Lists all seven values, in the order the fields are declared.
		/// </summary>
		public override string ToString ()
		{
			return string.Format ("[JPMonopolyPropertyRecord: PieceID={0}, PropertyName={1}, GroupID={2}, Owned={3}, Houses={4}, Hotels={5}, Coins={6}]",
				new object[] {PieceID, PropertyName, GroupID, Owned, Houses, Hotels, Coins});
		}
		
		#endregion
	}
}
