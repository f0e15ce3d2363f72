/*
 * Maps each legacy platform to the token tracked on reaching level 5; both Android variants share
 * one string.
 */
using RENNOTIA.Client;

namespace RENNOTIA.Client {
	public class JPAdjustTokenReachedLevel5 : SGAdjustToken {
		public JPAdjustTokenReachedLevel5() {
		}

		public override string GetToken(SGLegacyPlatform platform) {
			switch (platform) {
				case SGLegacyPlatform.kindle:
					return "LEVEL5_KINDLE_TOKEN";
				case SGLegacyPlatform.android:
				case SGLegacyPlatform.androidHD:
					return "LEVEL5_ANDROID_TOKEN";
				case SGLegacyPlatform.iOS:
					return "LEVEL5_IOS_TOKEN";
				case SGLegacyPlatform.iOSHD:
					return "LEVEL5_IOSHD_TOKEN";
				// Platform values without a case get an empty string.
				default:
					return string.Empty;
			}
		}
	}
}
