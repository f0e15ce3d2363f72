/*
 * Popup shown when a sneak peek ends. Awake puts the promo game's tier-2 icon on slotIcon. Start
 * labels the button CONTINUE or GO TO LOBBY depending on whether the current slot may still be
 * played, and Close cashes the player out of the promo slot when it may not.
 */
namespace RENNOTIA.Client.JP
{
    using UnityEngine;
    using UnityEngine.UI;

    public class SneakPeekEndedPopupController : JPPopup
    {
        private string slotIconFileName;
        private string slotName;
        [SerializeField]
        private GameObject slotIcon;
        [SerializeField]
        private Text buttonText;

        public SneakPeekEndedPopupController() { }

        protected override void Awake()
        {
            base.Awake();
            this.SetValues(base.Client.SneakPeekFeatureService.GetPromoSlotInfo().UnlockGameId);
        }

        /// <summary>
        /// Cashes out only when the current slot is not playable and its id equals the player's
        /// promo game id. Pending popups are paused and flushed before the cash-out, and base.Close
        /// runs in every case.
        /// </summary>
        public override void Close()
        {
            if (!this.AllowToContinueWithCurrentSlot() && (base.Client.Slots.Interface.Info.ID == base.Client.SneakPeekFeatureService.GetPlayerPromoGameID()))
            {
                base.Client.PopupManager.PausePopups(true);
                base.Client.PopupManager.FlushPopups();
                this.Client.Slots.Interface.CashOut();
            }
            base.Close();
        }

        /// <summary>
        /// Returns true only when the current slot id is in the game list and its data is not
        /// locked; an id missing from the list gives false.
        /// </summary>
        private bool AllowToContinueWithCurrentSlot()
        {
            if (base.Client.GameListService.gameListClient.ContainsKey(this.Client.Slots.Interface.Info.ID))
            {
                JPSlotData data = new JPSlotData();
                base.Client.GameListService.gameListClient.TryGetValue(this.Client.Slots.Interface.Info.ID, out data);
                if (!data.IsSlotLocked.Value)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// An id missing from the game list leaves the icon as it is. The sprite is taken from a
        /// newly created Image instance named for the tier-2 icon asset.
        /// </summary>
        public void SetValues(int iSlotID)
        {
            JPSlotData data = new JPSlotData();
            if (base.Client.GameListService.gameListClient.TryGetValue(iSlotID, out data))
            {
                this.slotIconFileName = JPUtils.GetSlotIconAssetName(iSlotID, SlotIconTier.Tier2);
                Sprite sprite = this.Client.Assets.CreateInstance<Image>(this.slotIconFileName).sprite;
                this.slotIcon.GetComponent<Image>().sprite = sprite;
            }
        }

        private void Start()
        {
            // base.Start returns an enumerator, so it is run as a coroutine here rather than
            // called directly.
            StartCoroutine(base.Start());
            if (this.AllowToContinueWithCurrentSlot())
            {
                this.buttonText.text = "CONTINUE";
            }
            else
            {
                this.buttonText.text = "GO TO LOBBY";
            }
        }
    }
}
