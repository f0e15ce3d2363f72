/*
 * Maps each legacy platform to the token tracked on reaching level 20; both Android variants share
 * one string.
 */
using RENNOTIA.Client;

namespace RENNOTIA.Client {
	public class JPAdjustTokenReachedLevel20 : SGAdjustToken {
		public JPAdjustTokenReachedLevel20() {
		}

		public override string GetToken(SGLegacyPlatform platform) {
			switch (platform) {
				case SGLegacyPlatform.kindle:
					return "LEVEL20_KINDLE_TOKEN";
				case SGLegacyPlatform.android:
				case SGLegacyPlatform.androidHD:
					return "LEVEL20_ANDROID_TOKEN";
				case SGLegacyPlatform.iOS:
					return "LEVEL20_IOS_TOKEN";
				case SGLegacyPlatform.iOSHD:
					return "LEVEL20_IOSHD_TOKEN";
				// Platform values without a case get an empty string.
				default:
					return string.Empty;
			}
		}
	}
}
