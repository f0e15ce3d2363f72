/*
 * Specializes SGStartClientController for this client with no added behaviour.
 */
namespace RENNOTIA.Client.JP
{
	public class JPClientStartupLoadingController : SGStartClientController
	{
	}
}
