namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// The tournament content of the in-slot sidebar. While it is shown the tournament service
    /// polls the server for updates.
    /// </summary>
    public class JPInSlotTournamentController : JPMonoBehaviour
    {
        protected virtual void OnEnable()
        {
            if (Client != null && Client.TournamentService != null)
                Client.TournamentService.StartUpdates();
        }

        protected virtual void OnDisable()
        {
            if (Client != null && Client.TournamentService != null)
                Client.TournamentService.SuspendUpdates();
        }
    }
}
