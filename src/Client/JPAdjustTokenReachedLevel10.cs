/*
 * Maps each legacy platform to the token tracked on reaching level 10; both Android variants share
 * one string.
 */
using RENNOTIA.Client;

namespace RENNOTIA.Client {
	public class JPAdjustTokenReachedLevel10 : SGAdjustToken {
		public JPAdjustTokenReachedLevel10() {
		}

		public override string GetToken(SGLegacyPlatform platform) {
			switch (platform) {
				case SGLegacyPlatform.kindle:
					return "LEVEL10_KINDLE_TOKEN";
				case SGLegacyPlatform.android:
				case SGLegacyPlatform.androidHD:
					return "LEVEL10_ANDROID_TOKEN";
				case SGLegacyPlatform.iOS:
					return "LEVEL10_IOS_TOKEN";
				case SGLegacyPlatform.iOSHD:
					return "LEVEL10_IOSHD_TOKEN";
				// Platform values without a case get an empty string.
				default:
					return string.Empty;
			}
		}
	}
}
