/*
 * Opt-in JSON record for one Kontagent call entry. Private fields are filled from the keys "s",
 * "n", "st1" to "st3", "v", "l" and "data". Read-only properties expose those fields to the code
 * that handles the calls.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	[JsonObject (MemberSerialization = MemberSerialization.OptIn)]
	public class JPMonopolyKontagentCallRecord : SGRecord
	{
		/// <summary>
		/// The integers default to 0 and the strings to null whenever their key is missing from the
		/// JSON.
		/// </summary>
		[JsonProperty ("s")]
		                 private int m_param_S;
		[JsonProperty ("n")]
		                 private string m_param_N;
		[JsonProperty ("st1")]
		                 private string m_param_ST1;
		[JsonProperty ("st2")]
		                 private string m_param_ST2;
		[JsonProperty ("st3")]
		                 private string m_param_ST3;
		[JsonProperty ("v")]
		                 private int m_param_V;
		[JsonProperty ("l")]
		                 private int m_param_L;
		/// <summary>
		/// A free-form string map that stays null when "data" is absent.
		/// </summary>
		[JsonProperty ("data")]
		                 private Dictionary<string, string> m_param_data;
		
		public JPMonopolyKontagentCallRecord () : base()
		{
		}
		
		public int Param_S {
			get { return m_param_S;	}
			private set { m_param_S = value; }
		}
		
		public string Param_N {
			get { return m_param_N; }
			private set { m_param_N = value; }
		}
		
		public string Param_ST1 {
			get { return m_param_ST1; }
			private set { m_param_ST1 = value; }
		}
		
		public string Param_ST2 {
			get { return m_param_ST2; }
			private set { m_param_ST2 = value; }
		}
		
		public string Param_ST3 {
			get { return m_param_ST3; }
			private set { m_param_ST3 = value; }
		}

		public int Param_V {
			get { return m_param_V; }
			private set { m_param_V = value; }
		}

		public int Param_L {
			get { return m_param_L; }
			private set { m_param_L = value; }
		}

		public Dictionary<string, string> Param_Data {
			get { return m_param_data; }
			private set { m_param_data = value; }
		}

		/// <summary>
		/// Prints only the seven scalar values; Param_Data is left out, so the map's entries never
		/// appear in the text.
		/// </summary>
		public override string ToString ()
		{
			return string.Format ("[JPMonopolyKontagentCallRecord: s={0}, n={1}, st1={2}, st2={3}, st3={4}, v={5}, l={6}]", 
			                     new object[]{Param_S, Param_N, Param_ST1, Param_ST2, Param_ST3, Param_V, Param_L});
		}
	}
}
