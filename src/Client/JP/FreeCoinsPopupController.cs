/*
 * Free-coins popup that shows the pending rewarded-ad credit and offers two reward sources: one
 * opens an offer wall and leaves the popup open, the other tries a rewarded interstitial and
 * closes whatever the result. Each button broadcasts an analytics event first.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
    public class FreeCoinsPopupController : JPPopup
    {
        //---------------------------------------------------------------------
        // Members
        //---------------------------------------------------------------------
        [SerializeField] public UnityEngine.UI.Text AppLovinCreditsText;

        protected override void Awake()
        {
            base.Awake();
        }

        // Use this for initialization
        void Start()
        {
            // Integer division by 100, then grouped digits: a pending reward of 123456 shows as
            // "1,234".
            AppLovinCreditsText.text = string.Format("{0:0,0}", Client.AppLovinService.PendingReward / 100);
        }

        protected void OnDestroy()
        {

        }

        public void OnClose()
        {
            Close();
        }

        public void OnTapjoy()
      	{
      		Log("INIT Tapjoy Reward Intersitial");
        	Broadcast(new UIButtonAnalyticsEvent(AnalyticsButtonType.Tapjoy, "free_coins"));
      		this.Client.TapjoyService.OpenOfferWall();
      	}

        public void OnApplovin()
        {
            Log("INIT Applovin Reward Intersitial");
            Broadcast(new UIButtonAnalyticsEvent(AnalyticsButtonType.AppLovin, "free_coins"));
            if (!Client.AppLovinService.TryToShowRewardedInterstitial())
            {
                Log("FreeCoinsPopupController - OnApplovin() - FAILED");
            }
            Close();
        }
    }
}
