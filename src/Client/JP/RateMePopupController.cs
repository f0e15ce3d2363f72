/*
 * Rate-me popup with three panels: a having-fun question, a rate panel and a poll panel. Answering
 * yes awards the record's yes amount and shows the rate panel, whose button closes the popup and
 * opens the store page for the device platform; answering no shows the poll, whose submit awards
 * the no amount and reports the chosen option. Every close resets the rate-me record to defaults,
 * and each step broadcasts an analytics event.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

namespace RENNOTIA.Client.JP
{
	public class RateMePopupController : JPPopup 
	{
		//---------------------------------------------------------------------
		// Members
		//---------------------------------------------------------------------
		private const int numPossibleAnswers = 5;
		private const string LABEL_NAME = "Label";

		//the current PopUp panel
		[SerializeField] private GameObject PopUpPanel1;
		[SerializeField] private GameObject PopUpPanel2;
		[SerializeField] private GameObject PopUpPanel3;
		[SerializeField] private Toggle PopUpToggle1;
		[SerializeField] private Toggle PopUpToggle2;
		[SerializeField] private Toggle PopUpToggle3;
		[SerializeField] private Toggle PopUpToggle4;
		[SerializeField] private Toggle PopUpToggle5;
		[SerializeField] private Text PollTextObject;
		[SerializeField] private Text RateTextObject;
		[SerializeField] private Button SubmitButtonObject;

		/// <summary>
		/// Start fills these from the five toggles and each toggle's direct child named Label;
		/// index i pairs a toggle, its label and PollOptions[i], so PollOptions needs at least five
		/// entries.
		/// </summary>
		private Text[] myToggleLabels = new Text[5]; // 5 max
		private Toggle[] myToggleButtons = new Toggle[5]; // 5 max
		private string lastPollOption = string.Empty;

		private enum RateMeState{HavingFunPanel, RateMePanel, PollPanel}
		private RateMeState myState;

		//---------------------------------------------------------------------
		// Init Method
		//---------------------------------------------------------------------
		protected override void Awake()
		{
			base.Awake();
		}

		// Use this for initialization
		void Start()
		{
			// Setup buttons and labels
			myToggleButtons[0] = PopUpToggle1;
			myToggleButtons[1] = PopUpToggle2;
			myToggleButtons[2] = PopUpToggle3;
			myToggleButtons[3] = PopUpToggle4;
			myToggleButtons[4] = PopUpToggle5;
			
			int i = 0;
			for(; i < numPossibleAnswers; i++)
			{
				foreach(Transform child in myToggleButtons[i].transform)
				{
					if( child.name == LABEL_NAME ){

						myToggleLabels[i] = child.GetComponent<Text>();
					}
				}
			} 

			//set each label to approriate text,
			for(i = 0; i < numPossibleAnswers; i ++)
			{
				myToggleButtons[i].isOn = false;
				myToggleLabels[i].text = this.Client.Records.RateMe.Value.PollOptions[i];
			}

			//setup awards
			PollTextObject.text = "Here are " + string.Format("{0:C0}", this.Client.Records.RateMe.Value.NoAward / 100L) + " coins.";
			RateTextObject.text = "Here are " + string.Format("{0:C0}", this.Client.Records.RateMe.Value.YesAward / 100L) + " coins.";

			//disable the poll submit 
			SubmitButtonObject.interactable = false;
			
			//fire analytics that they saw the initial rate me popup
			Broadcast(new RateMeAnalyticsEvent(AnalyticsRateMeEventType.ShowMainPopUp, string.Empty));
		}

		void OnDestroy()
		{

		}
		
		//---------------------------------------------------------------------
		// Interface
		//---------------------------------------------------------------------
		public void CloseButtonCallback()
		{
			Broadcast(new RateMeAnalyticsEvent(AnalyticsRateMeEventType.HavingFunClickClose, string.Empty));
			
			Close();
		}

		/// <summary>
		/// Resets the shared rate-me record before dismissing, so any award amount or poll option
		/// must be read before this runs, as OnPollMe does.
		/// </summary>
		public override void Close()
		{
			//Reset our values
			this.Client.Records.RateMe.Value.ResetToDefaults();
			
			base.Close();
		}

		/// <summary>
		/// The award coroutine runs on the client object, so destroying this popup does not stop
		/// it; the yes amount is read now and passed by value.
		/// </summary>
		public void OnYesHavingFun()
		{
			//Give the user some free coins
			this.Client.StartCoroutine(AwardMeCoins(this.Client.Records.RateMe.Value.YesAward));

			//send a broadcast, set our state and bring up next panel
			Broadcast(new RateMeAnalyticsEvent(AnalyticsRateMeEventType.ShowRatePopUp, string.Empty));
			myState = RateMeState.RateMePanel;
			PopUpPanel1.SetActive(false);
			PopUpPanel2.SetActive(true);
		}

		public void OnNoHavingFun()
		{	
			//send a broadcast, set our state and bring up next panel
			Broadcast(new RateMeAnalyticsEvent(AnalyticsRateMeEventType.ShowPollPopUp, string.Empty));
			myState = RateMeState.PollPanel;
			PopUpPanel1.SetActive(false);
			PopUpPanel3.SetActive(true);
		}

		/// <summary>
		/// No coins here; the yes award was granted when the first panel was answered.
		/// </summary>
		public void OnRateMe()
		{
			myState = RateMeState.PollPanel;
			PopUpPanel3.SetActive(false);
			PopUpPanel1.SetActive(false);
			Close();
			OpenRatePage();
		}
		
		/// <summary>
		/// The option is reported with spaces turned into underscores, so "Too hard" becomes
		/// "Too_hard"; submit is only clickable after OnToggle has set it.
		/// </summary>
		public void OnPollMe()
		{
			//Give the user some free coins
			this.Client.StartCoroutine(AwardMeCoins(this.Client.Records.RateMe.Value.NoAward));

			//send a broadcast, set our state and bring up next panel
			Broadcast(new RateMeAnalyticsEvent(AnalyticsRateMeEventType.HavingFunClickNoPoll, lastPollOption.Replace(' ','_')));
			myState = RateMeState.PollPanel;
			PopUpPanel2.SetActive(false);
			PopUpPanel1.SetActive(false);
			Close();
		}

		public void OnToggle(int iLoc)
		{
			// iLoc must be a valid PollOptions index; the most recent toggle call decides the
			// option reported on submit.
			lastPollOption = this.Client.Records.RateMe.Value.PollOptions[iLoc];
			SubmitButtonObject.interactable = true;
		}

		/// <summary>
		/// Broadcasts a bankroll event, waits on the client for the special-award request to
		/// finish, then fires the purchase-complete event.
		/// </summary>
		private IEnumerator AwardMeCoins(long amount)
		{
			Broadcast(new BankrollEvent(true));
			JPSpecialAwardServerRequest request = new JPSpecialAwardServerRequest(this.Client.Records.Player.ID, amount, this.Client.Records.Player.LifetimeSpins, 0, -1);
			yield return this.Client.StartCoroutine(((IJPServerService)this.Client.Server).DoSend<JPServerResponse>(request));
			//Refetch HUD numbers
			this.Client.PurchaseService.OnPurchaseComplete.Invoke();
		}

		private void OpenRatePage()
		{
			// Any platform besides the five listed opens no page.
			SGLegacyPlatform platform = this.Client.Device.LegacyPlatform;
			
			if (platform == SGLegacyPlatform.android || platform == SGLegacyPlatform.androidHD)
			{
				Application.OpenURL("market://details?id=com.example.slotsapp");
			}
			else if (platform == SGLegacyPlatform.iOS)
			{
				Application.OpenURL("https://itunes.apple.com/us/app/example-slots/id000000001&ls=1&mt=8");
			}
			else if (platform == SGLegacyPlatform.iOSHD)
			{
				Application.OpenURL("https://itunes.apple.com/us/app/example-slots-hd/id000000002&ls=1&mt=8");
			}
			else if (platform == SGLegacyPlatform.kindle)
			{
				Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.example.slotsapp");
			}
		}
	}
}
