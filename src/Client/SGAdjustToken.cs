/*
 * Gives the Adjust event token to use for a given legacy platform.
 */
namespace RENNOTIA.Client {
	public abstract class SGAdjustToken {
		public abstract string GetToken(SGLegacyPlatform platform);
	}
}
