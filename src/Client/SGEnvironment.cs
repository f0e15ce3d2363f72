/*
 * Environments from Development 0 through Production 2. Development is the default value.
 */
namespace RENNOTIA.Client
{
	public enum SGEnvironment
	{
		Development = 0,
		Staging = 1,
		Production = 2,
	}
}
