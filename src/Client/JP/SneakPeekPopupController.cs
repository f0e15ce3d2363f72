/*
 * Popup that announces a sneak peek. Awake shows the promo game's tier-2 icon when the game list
 * knows the id, and Update rewrites the countdown text every frame. PopulateSlotImageCallback
 * records an asset identifier and hands the loaded object to JPUtils to fill slotIcon.
 */
namespace RENNOTIA.Client.JP
{
    using UnityEngine;
    using UnityEngine.UI;

    public class SneakPeekPopupController : JPPopup
    {
        private string slotIconFileName;
        private string slotName;
        [SerializeField]
        private Text countDownText;
        [SerializeField]
        private GameObject slotIcon;
        private string slotPrefabIdentifier;

        public SneakPeekPopupController() { }

        protected override void Awake()
        {
            base.Awake();
            this.SetValues(base.Client.SneakPeekFeatureService.GetPromoSlotInfo().UnlockGameId);
        }

        /// <summary>
        /// Stores the identifier before filling the icon, so slotPrefabIdentifier names the asset
        /// the icon came from.
        /// </summary>
        public void PopulateSlotImageCallback(GameObject obj, string assetIdentifier)
        {
            this.slotPrefabIdentifier = assetIdentifier;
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
            // Runs the base Start enumerator as a coroutine.
            StartCoroutine(base.Start());
        }

        private void Update()
        {
            this.countDownText.text = base.Client.SneakPeekFeatureService.ConvertPromoSecondsToHMS();
        }
    }
}
