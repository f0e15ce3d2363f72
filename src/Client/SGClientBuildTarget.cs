/*
 * Build targets android 0 and ios 1, which match SGClientPlatform's first two values.
 */
namespace RENNOTIA.Client
{
	public enum SGClientBuildTarget
	{
		android = 0,
		ios = 1,
	}
}
