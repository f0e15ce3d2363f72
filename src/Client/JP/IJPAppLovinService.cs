/*
 * AppLovin ad service holding a pending reward amount, banner controls for show, hide, position
 * and width, and both standard and rewarded interstitials.
 */
using RENNOTIA.Client;
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	public interface IJPAppLovinService : System.IDisposable, ISGLogging, ISGService, ISGJsonReference
	{
		long PendingReward { get; set; }

		void ShowAd();
		void ShowAd(float x, float y);
		void HideAd();
		void SetAdPosition(float x, float y);
		void SetAdWidth(int width);

		void PreloadInterstitial();
		bool HasPreloadedInterstitial();
		void ShowInterstitial();
		/// <summary>
		/// The TryTo methods return bool, whereas the matching Show methods return nothing.
		/// </summary>
		bool TryToShowInterstitial();
		bool IsIncentInterstitialReady();
		void ShowRewardedInterstitial();
		bool TryToShowRewardedInterstitial();
	}
}
