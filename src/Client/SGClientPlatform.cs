/*
 * Client platforms: android 0, iOS 1, kindle 2.
 */
namespace RENNOTIA.Client
{
	public enum SGClientPlatform
	{
		android = 0,
		iOS = 1,
		kindle = 2,
	}
}
