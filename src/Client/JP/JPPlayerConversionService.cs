/*
 * Shows a one-time award popup to new players after the lobby loads and serves as that popup's
 * delegate. StartService resets the flags and subscribes to the lobby event, and on each lobby
 * load the popup is queued only while the record enables the award and it has not been collected.
 * Collecting sends a server request from a coroutine that waits for the reply, and sharing first
 * posts to Facebook, then collects. A successful reply sets Collected, which keeps later lobby
 * loads from queueing the popup again until the service restarts.
 */
using UnityEngine;
using System;
using UnityEngine.Events;
using System.Collections;
using Newtonsoft.Json;

namespace RENNOTIA.Client.JP
{
    public class JPPlayerConversionService : JPMonoBehaviourService, IJPPlayerConversionService, IJPPopupDelegate, IJPPlayerConversionPopupDelegate
    {
        [JsonProperty("Server")]
        private IJPServerService server;

        [JsonProperty("PopupManager")]
        private IJPPopupManagerService popupManager;

        [JsonProperty("Assets")]
        private ISGAssetService assets;

        [JsonProperty("Facebook")]
        private IJPFacebookService facebook;

        private bool m_collected;
        private bool m_presentAward;

        public JPPlayerConversionService() : base() { }
        protected bool ReadyToSpawnPopup { get; set; }

        public bool Collected
        {
            get { return m_collected; }
            protected set { m_collected = value; }
        }

        public IJPServerService Server
        {
            get { return server; }
            protected set { server = value; }
        }

        public IJPRecordsService Records
        {
            get { return Client.Records; }
        }

        public IJPPopupManagerService PopupManager
        {
            get { return popupManager; }
            set { popupManager = value; }
        }

        public ISGAssetService Assets
        {
            get { return assets; }
            set { assets = value; }
        }
        
        public IJPFacebookService Facebook
        {
            get { return facebook; }
            set { facebook = value; }
        }

        [JsonProperty("spaw_award_weight")]
        protected long SpawnAwardWeight { get; private set; }

        public bool PresentAward
        {
            get { return m_presentAward; }
            protected set { m_presentAward = value; }
        }

        public override void StartService()
        {
            base.StartService();

            PresentAward = false;

            ReadyToSpawnPopup = false;

            Collected = false;

            // The handler is registered after the flags are reset, so the first lobby load sees
            // clean state.
            Add<LobbyLoadedEvent>(HandleLobbyLoaded, uint.MaxValue);
        }

        protected virtual void HandleLobbyLoaded(LobbyLoadedEvent evt)
        {
            PresentAward = Records.NewPlayer.Value.Enabled;
            if(PresentAward && !Collected)
            {
                // The service passes itself as the popup delegate, so the popup's buttons call
                // back into CollectAward or CollectAndShareAward here.
                PopupManager.AddPopup(new JPDelegatedPopupRequest<IJPPlayerConversionPopupDelegate>("PlayerConversionPopupPanel", PopupPriority.High, JPPopupType.General, this, true));
            }
        }

        public bool IsFacebookPlayer()
        {
            return !String.IsNullOrEmpty(Records.Player.FacebookId);
        }

        public string FormattedAwardAmount()
        {
            // The stored amount is divided by 100 and shown with group separators and no decimals,
            // so 250000 gives "2,500" where the culture uses commas.
            return String.Format("{0:n0}", Records.NewPlayer.Value.AwardAmount / 100);
        }


        public virtual void CollectAward(UnityAction<bool> completion)
        {
            // A failed request is reported to the caller as completion(false), and the exception
            // itself is dropped.
            StartCoroutine(CollectAwardRoutine(completion, (Exception arg0) => 
            { 
                completion(false);
            }));
        }

        public virtual void CollectAndShareAward(UnityAction<bool> completion)
        {
            if (IsFacebookPlayer())
            {
                StartCoroutine(ShareAwardRoutine(completion, (Exception arg0) => 
                {
                    completion(false);
                }));
            }
            else
            {
                // Players without a Facebook id are collected without a post, and the caller still
                // gets the same completion.
                CollectAward(completion);
            }
        }

        protected virtual IEnumerator CollectAwardRoutine(UnityAction<bool> completion, UnityAction<Exception> error)
        {
            bool proceed = false;
            Exception e = null;

            JPPlayerConversionConsumerServerRequest request = new JPPlayerConversionConsumerServerRequest(Records.Player.ID);
            // The success callback sets both the loop flag and Collected, and the error callback
            // stores the exception, so the loop below ends on whichever comes first.
            Server.Send<JPServerResponse>(request, null, (JPServerResponse response) =>
            {
                proceed = true;
                Collected = true;
            }, null, (Exception ex) => { e = ex; });

            // Yields one frame at a time until a callback has run.
            while(!proceed && e == null)
            {
                yield return null;
            }

            // Exactly one of error or completion(true) is called once the loop ends.
            if (e != null)
            {
                error(e);
            }
            else
            {
                completion(true);
            }
        }

        protected virtual IEnumerator ShareAwardRoutine(UnityAction<bool> completion, UnityAction<Exception> error)
        {
            // The post is made before collecting, and the nested coroutine makes this routine
            // finish only after the server reply.
            Facebook.PostPlayerConversion(Records.NewPlayer.Value.AwardAmount);
            yield return StartCoroutine(CollectAwardRoutine(completion, error));
        }
    }
}
