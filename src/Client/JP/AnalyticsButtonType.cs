/*
 * Buttons tracked by analytics, numbered 0 to 21 in declared order. With no None member,
 * default(AnalyticsButtonType) is BuyCoins.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsButtonType
	{
		BuyCoins,
		Star,
		Help,
		FreeCoins,
		AppLovin,
		Tapjoy,
		Settings,
		SettingsSound,
		SettingsLogin,
		SettingsFriends,
		SettingsAbout,
		SettingsConsole,
		SettingsLogout,
		SettingsPassword,
		SettingsRegister,
		SettingsRestore,
		SettingsMuteMusic,
		SettingsMuteSlots,
		OutOfCoinsAskFriends,
		AskFriends,
		AskFriendsAll,
		TimedBonus
	}
}
