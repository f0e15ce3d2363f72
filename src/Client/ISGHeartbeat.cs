/*
 * Reports a current heart rate and a maximum heart rate, both as integers.
 */
namespace RENNOTIA.Client
{
	public interface ISGHeartbeat
	{
		int HeartRate ();
		int MaxHeartRate ();
	}
}
