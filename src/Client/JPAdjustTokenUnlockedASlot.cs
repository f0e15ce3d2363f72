/*
 * Maps each legacy platform to the token tracked when a slot is unlocked; both Android variants
 * share one string.
 */
using RENNOTIA.Client;

namespace RENNOTIA.Client {
	public class JPAdjustTokenUnlockedASlot : SGAdjustToken {
		public JPAdjustTokenUnlockedASlot() {
		}

		public override string GetToken(SGLegacyPlatform platform) {
			switch (platform) {
				case SGLegacyPlatform.kindle:
					return "UNLOCKED_SLOT_KINDLE_TOKEN";
				case SGLegacyPlatform.android:
				case SGLegacyPlatform.androidHD:
					return "UNLOCKED_SLOT_ANDROID_TOKEN";
				case SGLegacyPlatform.iOS:
					return "UNLOCKED_SLOT_IOS_TOKEN";
				case SGLegacyPlatform.iOSHD:
					return "UNLOCKED_SLOT_IOSHD_TOKEN";
				// Platform values without a case get an empty string.
				default:
					return string.Empty;
			}
		}
	}
}
