/*
 * Store analytics events from Enabled 0 to FirstPurchase 8, with purchase success split into three
 * variants.
 */
namespace RENNOTIA.Client.JP
{
	public enum AnalyticsStoreEventType
	{
		Enabled,
		Impression,
		PurchaseItem,
		PurchaseSuccess,
		PurchaseSuccessEcon,
		PurchaseSuccessMtu,
		PurchaseFailed,
		PurchaseCancelled,
		FirstPurchase
	}
}
