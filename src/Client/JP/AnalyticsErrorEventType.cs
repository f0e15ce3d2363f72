/*
 * Analytics error contexts: OnLogin 0, OnPurchase 1, OnSpin 2.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsErrorEventType
	{
		OnLogin,
		OnPurchase,
		OnSpin,
	}
}
