/*
 * Static holder for one shared string constant named SecretKey.
 */
namespace RENNOTIA.Client.JP
{
	public static class Definitions 
	{
		public const string SecretKey = "YOUR_SECRET_KEY";
	}
}
