using UnityEngine;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// Builds the lobby's slot track: one page (panel) per page of the layout record, standard
    /// pages first, then the high-roller (premium) pages, all under the track's content.
    /// </summary>
    public class JPSlotTrackController : JPMonoBehaviour
    {
        /// <summary>
        /// Asset name of the page prefab (a JPSlotTrackPanelController).
        /// </summary>
        [SerializeField]
        private string SlotTrackPanel;

        [SerializeField]
        private JPSlotTrackContentMovementController content;

        /// <summary>
        /// True for the Old Downtown (Fremont Street) track.
        /// </summary>
        public bool bIsFreemont;

        protected SlotTrack_DataModel layoutConfiguration;
        protected SlotTrack_DataModel premiumConfiguration;

        protected virtual void Start()
        {
            Create();
        }

        protected virtual void Create()
        {
            layoutConfiguration = new SlotTrack_DataModel(Client.Records.GameLobbyLayout.Value.StandardSlotTrackLayout);
            premiumConfiguration = new SlotTrack_DataModel(Client.Records.GameLobbyLayout.Value.PremiumSlotTrackLayout);
            CreatePanels();
        }

        protected void CreatePanels()
        {
            foreach (SlotTrack_DataModel configuration in new SlotTrack_DataModel[] { layoutConfiguration, premiumConfiguration })
            {
                if (configuration == null || configuration.SlotTrackData.SlotTrackPagesRecord == null)
                    continue;
                foreach (JPSlotTrackPageRecord[] page in configuration.SlotTrackData.SlotTrackPagesRecord)
                {
                    JPSlotTrackPanelController panel = Client.Assets.CreateInstance<JPSlotTrackPanelController>(SlotTrackPanel);
                    panel.slotTrackController = this;
                    panel.transform.SetParent(content.transform, false);
                    panel.CreateSlotIcons(configuration.SlotTrackData.SlotTrackGridSizeRecord, page);
                }
            }
            content.TriggerTrackContentDataUpdate();
        }
    }
}
