/*
 * Event whose InProgress flag tells the heartbeat service to pause (true) or resume (false)
 * timing.
 */
namespace RENNOTIA.Client
{
	public class SGHeartbeatPulseEvent : ISGHeartbeatPulseEvent
	{
		private bool inProgress;

		// Constructors
		public SGHeartbeatPulseEvent(bool inProgress)
		{
			InProgress = inProgress;
		}

		// Properties
		public bool InProgress { get { return inProgress; } set { inProgress = value; } }
	}
}
