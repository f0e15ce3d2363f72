using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// Shows the time until the next tournament starts, counting down every frame.
    /// </summary>
    public class JPTournamentCooldownRemainingSubview : JPTournamentSidebarSubViewController
    {
        [SerializeField]
        private Text nextTournamentText;

        protected virtual void Update()
        {
            if (Model != null)
                UpdateTournamentView(Model);
        }

        public override void UpdateTournamentView(JPTournamentDataModel data)
        {
            if (nextTournamentText != null)
                nextTournamentText.text = Format(data.TimeToNextTournament());
        }
    }
}
