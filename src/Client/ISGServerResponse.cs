/*
 * Server response reduced to one flag, IsOk.
 */
using RENNOTIA.Client;

namespace RENNOTIA.Client
{
	public interface ISGServerResponse
	{
		bool IsOk { get; }
	}
}
