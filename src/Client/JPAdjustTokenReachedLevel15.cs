/*
 * Maps each legacy platform to the token tracked on reaching level 15; both Android variants share
 * one string.
 */
using RENNOTIA.Client;

namespace RENNOTIA.Client {
	public class JPAdjustTokenReachedLevel15 : SGAdjustToken {
		public JPAdjustTokenReachedLevel15() {
		}

		public override string GetToken(SGLegacyPlatform platform) {
			switch (platform) {
				case SGLegacyPlatform.kindle:
					return "LEVEL15_KINDLE_TOKEN";
				case SGLegacyPlatform.android:
				case SGLegacyPlatform.androidHD:
					return "LEVEL15_ANDROID_TOKEN";
				case SGLegacyPlatform.iOS:
					return "LEVEL15_IOS_TOKEN";
				case SGLegacyPlatform.iOSHD:
					return "LEVEL15_IOSHD_TOKEN";
				// Platform values without a case get an empty string.
				default:
					return string.Empty;
			}
		}
	}
}
