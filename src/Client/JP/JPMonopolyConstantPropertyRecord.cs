/*
 * Opt-in JSON record for one fixed board property. Newtonsoft fills its private fields, including
 * a float scale, from the keys "pid", "name", "gid", "coins" and "scale". Read-only properties
 * expose those fields.
 */
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	[JsonObject (MemberSerialization = MemberSerialization.OptIn)]
	public class JPMonopolyConstantPropertyRecord : SGRecord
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
		[JsonProperty ("coins")]
		                 private int m_coins;
		[JsonProperty ("scale")]
		                 private float m_scale;
		
		public JPMonopolyConstantPropertyRecord () : base ()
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
		
		public int Coins {
			get { return m_coins; }
			private set { m_coins = value; }
		}
		
		public float Scale { get { return m_scale; } private set { m_scale = value; } }
		
		#region implemented abstract members of SGRecord
		
		/// <summary>
		/// Prints PieceID, PropertyName, GroupID and Coins; Scale is not included in the text.
		/// </summary>
		public override string ToString ()
		{
			return string.Format ("[JPMonopolyConstantPropertyRecord: PieceID={0}, PropertyName={1}, GroupID={2}, Coins={3}]", 
				new object[]{PieceID, PropertyName, GroupID, Coins});
		}
		
		#endregion
	}
}
