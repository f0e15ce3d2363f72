/*
 * Maps each legacy platform to the tracking token for a purchase; android and androidHD share one
 * string.
 */
using RENNOTIA.Client;

namespace RENNOTIA.Client {
	public class JPAdjustTokenPurchase : SGAdjustToken {
		public JPAdjustTokenPurchase() {
		}

		public override string GetToken(SGLegacyPlatform platform) {
			switch (platform) {
				case SGLegacyPlatform.kindle:
					return "PURCHASE_KINDLE_TOKEN";
				case SGLegacyPlatform.android:
				case SGLegacyPlatform.androidHD:
					return "PURCHASE_ANDROID_TOKEN";
				case SGLegacyPlatform.iOS:
					return "PURCHASE_IOS_TOKEN";
				case SGLegacyPlatform.iOSHD:
					return "PURCHASE_IOSHD_TOKEN";
				// Platform values without a case return an empty string.
				default:
					return string.Empty;
			}
		}
	}
}
