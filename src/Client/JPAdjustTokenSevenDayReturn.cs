/*
 * Maps each legacy platform to the seven-day-return token that JPAdjustService tracks when the
 * Adjust SDK record sets SendSevenDayReturn.
 */
using RENNOTIA.Client;

namespace RENNOTIA.Client {
	public class JPAdjustTokenSevenDayReturn : SGAdjustToken {
		public JPAdjustTokenSevenDayReturn() {
		}

		public override string GetToken(SGLegacyPlatform platform) {
			switch (platform) {
				case SGLegacyPlatform.kindle:
					return "SEVEN_DAY_RETURN_KINDLE_TOKEN";
				case SGLegacyPlatform.android:
				case SGLegacyPlatform.androidHD:
					return "SEVEN_DAY_RETURN_ANDROID_TOKEN";
				case SGLegacyPlatform.iOS:
					return "SEVEN_DAY_RETURN_IOS_TOKEN";
				case SGLegacyPlatform.iOSHD:
					return "SEVEN_DAY_RETURN_IOSHD_TOKEN";
				// Platform values without a case get an empty string.
				default:
					return string.Empty;
			}
		}
	}
}
