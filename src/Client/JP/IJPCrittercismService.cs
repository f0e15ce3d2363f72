namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// The JP crash reporter.
    /// </summary>
    public interface IJPCrittercismService : ISGCrittercismService
    {
    }
}
