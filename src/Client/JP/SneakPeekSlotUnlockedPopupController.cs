/*
 * Popup shown when the sneak-peek slot is unlocked. It shows the promo game's tier-2 icon, set in
 * Awake when the game list has the id, and GoToLobby cashes out of the current slot.
 */
namespace RENNOTIA.Client.JP
{
    using UnityEngine;
    using UnityEngine.UI;

    public class SneakPeekSlotUnlockedPopupController : JPPopup
    {
        private string slotIconFileName;
        private string slotName;
        [SerializeField]
        private GameObject slotIcon;

        public SneakPeekSlotUnlockedPopupController() { }

        protected override void Awake()
        {
            base.Awake();
            this.SetValues(base.Client.SneakPeekFeatureService.GetPromoSlotInfo().UnlockGameId);
        }

        /// <summary>
        /// Cashes out of the slot but does not call Close on this popup.
        /// </summary>
        public void GoToLobby()
        {
            this.Client.Slots.Interface.CashOut();
        }

        public void PopulateSlotImageCallback(GameObject obj)
        {
            JPUtils.PopulateSlotImage(obj, this.slotIcon);
        }

        /// <summary>
        /// An id missing from the game list leaves slotIcon unchanged.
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
            StartCoroutine(base.Start());
        }
    }
}
