namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// A part of the tournament sidebar panel. It follows the tournament model: every model
    /// update is passed to UpdateTournamentView.
    /// </summary>
    public class JPTournamentSidebarSubViewController : JPMonoBehaviour
    {
        protected JPTournamentDataModel Model
        {
            get { return Client == null || Client.TournamentService == null ? null : Client.TournamentService.TournamentData; }
        }

        protected override void Awake()
        {
            base.Awake();
            if (Model != null)
                Model.UpdateTournamentEvent.AddListener(UpdateTournamentView);
        }

        protected virtual void OnDestroy()
        {
            if (Model != null)
                Model.UpdateTournamentEvent.RemoveListener(UpdateTournamentView);
        }

        public virtual void UpdateTournamentView(JPTournamentDataModel data)
        {
        }

        /// <summary>
        /// "1:05:09" for 1 h 5 min 9 s.
        /// </summary>
        protected static string Format(System.TimeSpan time)
        {
            return (int)time.TotalHours + ":" + time.Minutes.ToString("00") + ":" + time.Seconds.ToString("00");
        }
    }
}
