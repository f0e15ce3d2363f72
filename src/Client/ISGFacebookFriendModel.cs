/*
 * Minimal Facebook friend model identified by a string Id.
 */
namespace RENNOTIA.Client
{
    public interface ISGFacebookFriendModel
    {
		string Id { get; }
    }
}
