/*
 * Level-up payload from the server: credits, bet denominations, the new level and the slot ids it
 * unlocks. All of these start at zero or as empty arrays.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	[JsonObject(MemberSerialization.OptIn)]
	public class JPLevelUpRecord : SGRecord
	{
		public JPLevelUpRecord() :
			base ()
		{
			Credits = 0;
			Denominations = new long[] { };
			Level = 0;
			UnlockSlot = new int[] { };
		}

		[JsonProperty("credits")]
		public long Credits { get; private set; } 

		[JsonProperty("denominations")]
		public long[] Denominations { get; private set; }
		
		[JsonProperty("level")]
		public int Level { get; private set; }
		
		[JsonProperty("unlock_slot")]
		public int[] UnlockSlot { get; private set; }	

		/// <summary>
		/// Looks up the global client on every access, cast with "as" to IJPClient.
		/// </summary>
		public IJPClient Client { get { return SGGlobals.Instance.Client as IJPClient; } }

		/// <summary>
		/// Sets UnlockSlot to null, not to an empty array, so readers must check for null after
		/// this call. ToString does, and reports 0.
		/// </summary>
		public void ClearUnlockSlotData() { UnlockSlot = null; }
		
		public override string ToString()
		{
			return string.Format("[JPLevelUpRecord: Credits={0}, Denominations={1}, Level={2}, UnlockCount={3}]", Credits, Denominations, Level, UnlockSlot != null ? UnlockSlot.Length : 0);
		}
	}
}
