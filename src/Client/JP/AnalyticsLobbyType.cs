/*
 * Lobby analytics context: Launch is 0 and the default, Slot is 1.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsLobbyType
	{
		Launch,
		Slot
	}
}
