/*
 * Start waits for the delegate, shows the share text only when the delegate reports a Facebook
 * player and fills in the formatted award. The two buttons ask the delegate to collect, with or
 * without sharing, and close the popup from the delegate's callback.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

namespace RENNOTIA.Client.JP
{
	public class JPPlayerConversionPopup : JPDelegatedPopup<IJPPlayerConversionPopupDelegate> 
	{
		//---------------------------------------------------------------------
		// Members
		//---------------------------------------------------------------------
		[SerializeField] private Text shareText;
		[SerializeField] private Text awardText;
		[SerializeField] private Text buttonText;

		//---------------------------------------------------------------------
		// Properties
		//---------------------------------------------------------------------
		public Text ShareText
		{
			get
			{
				return shareText;
			}
			protected set
			{
				shareText = value;
			}
		}

		public Text AwardText
		{
			get
			{
				return awardText;
			}
			protected set
			{
				awardText = value;
			}
		}

		public Text ButtonText
		{
			get
			{
				return buttonText;
			}
			set
			{
				buttonText = value;
			}
		}

		//---------------------------------------------------------------------
		// Init
		//---------------------------------------------------------------------
		public IEnumerator Start()
		{
			// Yields a frame at a time until the delegate arrives, since every line below reads
			// it.
			while (PopupDelegate == null)
			{
				yield return null;
			}

			ShareText.gameObject.SetActive(PopupDelegate.IsFacebookPlayer());
			AwardText.text = PopupDelegate.FormattedAwardAmount();
		}

		//---------------------------------------------------------------------
		// Interface
		//---------------------------------------------------------------------
		public void Collect()
		{
			Broadcast(new JPMigrationAnalyticsEvent());
			// The callback closes the popup whatever its completion flag, so a failed collect
			// still dismisses it; only this path broadcasts the migration analytics event.
			PopupDelegate.CollectAward((bool complete) =>
			{
				Close();
			});
		}

		public void CollectAndShare()
		{
			PopupDelegate.CollectAndShareAward((bool complete) =>
			{
				Close();
			});
		}
	}
}
