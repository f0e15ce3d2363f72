using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// Shows the time left in the running tournament, counting down every frame.
    /// </summary>
    public class JPTournamentTimeRemainingSubView : JPTournamentSidebarSubViewController
    {
        [SerializeField]
        private Text timeRemainingText;

        protected virtual void Update()
        {
            if (Model != null)
                UpdateTournamentView(Model);
        }

        public override void UpdateTournamentView(JPTournamentDataModel data)
        {
            if (timeRemainingText != null)
                timeRemainingText.text = Format(data.TimeRemaining());
        }
    }
}
