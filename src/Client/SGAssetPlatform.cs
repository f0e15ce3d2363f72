/*
 * Values run by size, then tier: small is 0 to 2 and large is 3 to 5, so large_high is 3 + 1 = 4.
 */
namespace RENNOTIA.Client
{
	public enum SGAssetPlatform
	{
		small_standard = 0,
		small_high = 1,
		small_ultra = 2,
		large_standard = 3,
		large_high = 4,
		large_ultra = 5,
	}
}
