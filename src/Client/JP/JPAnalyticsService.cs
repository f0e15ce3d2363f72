using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
	/// <summary>
	/// The analytics session follows the login service: a login that succeeds opens it for the
	/// player, and is reported; a failed one is reported only when a session is open; logout
	/// closes it.
	/// </summary>
	[JsonObject(MemberSerialization.OptIn)]
	public class JPAnalyticsService : SGAnalyticsService
	{
		public override void StartService()
		{
			base.StartService();
			Add<AnalyticsManagerEventStartSession>(HandleStartSession);
			Add<AnalyticsManagerEventStopSession>(HandleStopSession);
		}

		private void HandleStartSession(AnalyticsManagerEventStartSession e)
		{
			if (e.Success)
				InitializeAnalyticsService((Client as IJPClient).Records.Player.ID);
			Broadcast(new LoginAnalyticsEvent(e.Success ? AnalyticsLoginType.LoginSuccess : AnalyticsLoginType.LoginFailed, e.Method, e.Success, e.AutoLogin, e.Error));
		}

		private void HandleStopSession(AnalyticsManagerEventStopSession e)
		{
			KillAnalyticsService();
		}
	}
}
