using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
	//Animates the label that displays the new SpecialMoney dispersed
	public class JPTimeBonusCollectLabelController : JPMonoBehaviour
	{
		[SerializeField]
		private Text collectDisplay;
		private string collectPhraseString = "MORE COINS!";
		private long collectAmount;
		private string collectAmountString;
		private float swapTimeDefault = 5.0f;
		private float curSwapTime;
		private bool bShowingAmount = false;
		private bool bInitialized = false;

		//Initializes the controller
		public void Init(long _amount)
		{
			//the backend uses a scale to represent the value stored in _amount
			//divide it by 100 (the scale) to get a user readable number!
			collectAmount = _amount / 100;
			// Integer division drops the remainder: 12345 becomes 123, shown as "123". 250000
			// shows as "2,500".
			collectAmountString = collectAmount.ToString("N0");
			collectDisplay.text = collectAmountString;
			curSwapTime = swapTimeDefault;
			bInitialized = true;
			bShowingAmount = false;
		}

		//Updates the timer and swaps the label accordingly
		void Update()
		{
			//Do not update if we have not initialized
			if (!bInitialized) { return; }

			// The label alternates every 5 seconds. Init leaves bShowingAmount false while the
			// amount is displayed, so the first swap rewrites the amount and the phrase first
			// appears after 10 seconds.
			curSwapTime -= Time.deltaTime;
			if(curSwapTime > 0)
			{
				return;
			}

			if(!bShowingAmount)
			{
				collectDisplay.text = collectAmountString;
				bShowingAmount = true;
			}
			else
			{
				collectDisplay.text = collectPhraseString;
				bShowingAmount = false;
			}
			curSwapTime = swapTimeDefault;
		}
	}
}
