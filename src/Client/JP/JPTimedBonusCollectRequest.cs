using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	//Serialized JSON request for the timed bonus. This is sent when the player collects the timed bonus to get the reward.
	public class JPTimedBonusCollectRequest : JPServerRequest
	{
		public JPTimedBonusCollectRequest(int playerID) : base( "/timed_bonus/collect/{playerID}", 10f, 1, 100 )
		{
			PlayerID = playerID;
		}

		/// <summary>
		/// Newtonsoft serializes this protected property because JsonProperty opts it in.
		/// </summary>
		[JsonProperty("playerID")]
		protected int PlayerID {get; private set;}
	}
}
