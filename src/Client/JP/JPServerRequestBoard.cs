/*
 * Debug MonoBehaviour that initializes the client from a configuration asset, builds six sample
 * requests for a fixed player ID, and draws one button per request in OnGUI. Clicking a button
 * sends the matching request through the server service with no callbacks. Results show up only
 * through the record change listeners registered in Awake, each of which logs the updated record.
 * OnDestroy removes those same five listeners.
 */
using System.Collections.Generic;

using UnityEngine;

namespace RENNOTIA.Client.JP {
    public class JPServerRequestBoard : JPMonoBehaviour {
        [SerializeField]
        private TextAsset m_configuration;
        public TextAsset Configuration { get { return m_configuration; } }
        [SerializeField]
        private int m_playerID = 42;
        public int PlayerID { get { return m_playerID; } }

        public bool SoundEnabled;
        public bool ParticleEnabled;
        public bool SlotSoundEnabled;

        /// <summary>
        /// Kept parallel to Requests: the label at index i names the request at index i, and OnGUI
        /// relies on that pairing.
        /// </summary>
        List<GUIContent> Labels { get; set; }
        List<JPServerRequest> Requests { get; set; }

        protected override void Awake() {
            // Runs first so that Client.Records can be used further down, including the
            // PlayerSettings value that the save request reads.
            SGClient<JPClient>.Initialize(Configuration);

            base.Awake();

            Labels = new List<GUIContent>();
            Requests = new List<JPServerRequest>();

            Labels.Add(new GUIContent("Status"));
            Requests.Add(new JPGameStatusRequest());

            Labels.Add(new GUIContent("Game List"));
            Requests.Add(new JPGamesListServerRequest(PlayerID));

            Labels.Add(new GUIContent("Player Config"));
            Requests.Add(new JPPlayerConfigServerRequest(PlayerID));

            Labels.Add(new GUIContent("Player Info"));
            Requests.Add(new JPPlayerInfoRequest(PlayerID));

            Labels.Add(new GUIContent("Player Settings Load"));
            Requests.Add(new JPPlayerSettingLoadServerRequest(PlayerID));

            Labels.Add(new GUIContent("Player Settings Save"));
            // The settings are encoded in this constructor, so this button always sends the
            // settings as they were at Awake.
            Requests.Add(new JPPlayerSettingsSaveServerRequest(PlayerID, Client.Records.PlayerSettings.Value));

            Client.Records.LevelUp.OnChanged.AddListener(OnLevelUp);
            Client.Records.PlayerSettings.OnChanged.AddListener(OnPlayerSettingsRecordUpdated);
            Client.Records.SlotsServer.OnChanged.AddListener(OnGameListChanged);
            Client.Records.DailyBonusFeature.OnChanged.AddListener(OnDailyBonusFeature);
            Client.Records.SneakPeekSlotFeature.OnChanged.AddListener(OnPromoSlotUpdate);
        }

        protected virtual void OnDestroy() {
            Client.Records.LevelUp.OnChanged.RemoveListener(OnLevelUp);
            Client.Records.PlayerSettings.OnChanged.RemoveListener(OnPlayerSettingsRecordUpdated);
            Client.Records.SlotsServer.OnChanged.RemoveListener(OnGameListChanged);
            Client.Records.DailyBonusFeature.OnChanged.RemoveListener(OnDailyBonusFeature);
            Client.Records.SneakPeekSlotFeature.OnChanged.RemoveListener(OnPromoSlotUpdate);
        }

        protected virtual void OnGUI() {
            // Passing -1 as the selection keeps every button unhighlighted, and the grid returns
            // -1 unless a button was clicked this frame. Four columns lay out the six buttons as a
            // row of four and a row of two.
            var selection = GUILayout.SelectionGrid(-1, Labels.ToArray(), 4);
            // The same request instance is sent again on every click. The cast expects the
            // client's server service to implement IJPServerService.
            if (selection > -1) {
                (Client.Server as IJPServerService).Send<JPServerResponse>(Requests[selection], null, null, null, null);
                return;
            }
        }

        private void OnLevelUp(JPLevelUpRecord levelup) {
            Log(levelup.ToString());
        }

        private void OnPlayerSettingsRecordUpdated(JPPlayerSettingsRecord playerSettings) {
            Log(playerSettings.ToString());
        }

        private void OnGameListChanged(JPSlotData[] slots) {
            Log(slots.ToString());
        }
        
        private void OnDailyBonusFeature(JPDailyBonusFeature feature) {
            Log(feature.ToString());
        }

        private void OnTournamentDataRecordUpdate(JPTournamentDataRecord tournamentData) {
            Log(tournamentData.ToString());
        }

        private void OnPromoSlotUpdate(JPSneakPeekSlotFeature sneakPeekFeature) {
            Log(sneakPeekFeature.ToString());
        }
    }
}
