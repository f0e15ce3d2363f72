/*
 * Base for plain classes that need the client; the constructor fetches the JPClient singleton
 * instance.
 */
namespace RENNOTIA.Client.JP
{
	public class JPObject
	{
		protected JPObject()
		{
			Client = SGMonoBehaviourSingleton<JPClient>.Instance;
		}

		protected IJPClient Client {
			get;
			private set;
		}
	}
}
