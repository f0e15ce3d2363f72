/*
 * Maps each legacy platform to the token string tracked when the core funnel is completed, with
 * one string per store build.
 */
using RENNOTIA.Client;

namespace RENNOTIA.Client {
	public class CoreFunnelCompletedAdjustToken : SGAdjustToken {
		public CoreFunnelCompletedAdjustToken() {
		}

		public override string GetToken(SGLegacyPlatform platform) {
			switch (platform) {
				case SGLegacyPlatform.kindle:
					return "CORE_FUNNEL_KINDLE_TOKEN";
				case SGLegacyPlatform.android:
				// androidHD falls through, so it shares the android token.
				case SGLegacyPlatform.androidHD:
					return "CORE_FUNNEL_ANDROID_TOKEN";
				case SGLegacyPlatform.iOS:
					return "CORE_FUNNEL_IOS_TOKEN";
				case SGLegacyPlatform.iOSHD:
					return "CORE_FUNNEL_IOSHD_TOKEN";
				// Any other platform value gets an empty string.
				default:
					return string.Empty;
			}
		}
	}
}
