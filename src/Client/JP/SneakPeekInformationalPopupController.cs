/*
 * Drawer whose text is rewritten every frame with the sneak peek time remaining, as formatted by
 * the sneak peek service.
 */
namespace RENNOTIA.Client.JP
{
    using UnityEngine;

    public class SneakPeekInformationalPopupController : DrawerManager
    {
        public SneakPeekInformationalPopupController() { }

        protected override void Awake()
        {
            base.Awake();
        }

        private void Update()
        {
            base.text.text = "Sneak Peek Time Remaining: " + base.Client.SneakPeekFeatureService.ConvertPromoSecondsToHMS();
        }
    }
}
