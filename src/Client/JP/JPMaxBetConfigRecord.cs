/*
 * A config record with the JSON id "max_bet_abstract" that adds nothing to JPConfig.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	[JsonObject("max_bet_abstract", MemberSerialization = MemberSerialization.OptIn)]
	public class JPMaxBetConfigRecord : JPConfig
	{
		public JPMaxBetConfigRecord () : base()
		{

		}
		
	}
}
