/*
 * Legacy platforms with HD variants: android 0, androidHD 1, iOS 2, iOSHD 3, kindle 4.
 */
namespace RENNOTIA.Client
{
	public enum SGLegacyPlatform
	{
		android = 0,
		androidHD = 1,
		iOS = 2,
		iOSHD = 3,
		kindle = 4,
	}
}
