/*
 * Maps each legacy platform to the tracking token for a player's first purchase; android and
 * androidHD share one string.
 */
using RENNOTIA.Client;

namespace RENNOTIA.Client {
	public class JPAdjustTokenFirstPurchase : SGAdjustToken {
		public JPAdjustTokenFirstPurchase() {
		}

		public override string GetToken(SGLegacyPlatform platform) {
			switch (platform) {
				case SGLegacyPlatform.kindle:
					return "FIRST_PURCHASE_KINDLE_TOKEN";
				case SGLegacyPlatform.android:
				case SGLegacyPlatform.androidHD:
					return "FIRST_PURCHASE_ANDROID_TOKEN";
				case SGLegacyPlatform.iOS:
					return "FIRST_PURCHASE_IOS_TOKEN";
				case SGLegacyPlatform.iOSHD:
					return "FIRST_PURCHASE_IOSHD_TOKEN";
				// Every other platform value returns an empty string.
				default:
					return string.Empty;
			}
		}
	}
}
