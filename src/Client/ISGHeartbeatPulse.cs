namespace RENNOTIA.Client
{
    /// <summary>
    /// Marks a server request whose sending counts as a heartbeat pulse.
    /// </summary>
    public interface ISGHeartbeatPulse
    {
    }
}
