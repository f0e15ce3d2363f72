/*
 * Login analytics events numbered 0 to 6, including reload variants that are split by lobby or
 * slot.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsLoginType
	{
		LoginImpression,
		LoginSuccess,
		LoginFailed,
		ReloadLoginImpressionLobby,
		ReloadLoginImpressionSlot,
		ReloadLoginSuccess,
		ReloadLoginFailed
	}
}
