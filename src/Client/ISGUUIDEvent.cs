/*
 * Event payload that carries a single UUID string.
 */
namespace RENNOTIA.Client
{
	public interface ISGUUIDEvent
	{
		string UUID { get; }
	}
}
