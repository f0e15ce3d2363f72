using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	/// <summary>
	/// The Tapjoy offer wall. Credits earned on it reach the player through the server: when the
	/// "tapjoy" feature reports credits outstanding, they are collected with /tapjoy/collect.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class JPTapjoyService : JPService, ISGTapjoyService
	{
		[JsonProperty("enabled")]
		public bool Enabled { get; set; }

		public bool Offline { private get; set; }

		public JPTapjoyService()
		{
			Enabled = true;
		}

		private IJPClient JPClient { get { return Client as IJPClient; } }

		public override void StartService()
		{
			base.StartService();
			JPClient.Records.Player.OnIDChanged.AddListener(id => TapjoyPlugin.SetUserID(id.ToString()));
			JPClient.Records.Tapjoy.OnChanged.AddListener(HandleTapjoyChanged);
		}

		public void OpenOfferWall()
		{
			JPTapjoyFeature feature = JPClient.Records.Tapjoy.Value;
			if (Enabled && !Offline && feature != null && feature.Enabled)
				TapjoyPlugin.ShowOffers();
		}

		private void HandleTapjoyChanged(JPTapjoyFeature feature)
		{
			if (!Enabled || Offline || feature == null || !feature.Enabled || feature.creditsOutstanding <= 0)
				return;
			long credits = feature.creditsOutstanding;
			(JPClient.Server as IJPServerService).Send<JPServerResponse>(new JPTapjoyCollectRequest(JPClient.Records.Player.ID), null,
				response => Broadcast(new TapjoyAnalyticsEvent(AnalyticsTapjoyEventType.Reward, credits)),
				null, error => LogError(error));
		}
	}
}
