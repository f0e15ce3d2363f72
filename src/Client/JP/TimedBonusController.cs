using System;
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	public class TimedBonusController : JPMonoBehaviour
	{
		[SerializeField]
		private Animator stateMachine;
		[SerializeField]
		private HHMMSS_Countdown timerController;
		[SerializeField]
		private JPTimeBonusCollectLabelController collectLabelController;

		//Processes the start state, and based on whether the player is eligible sets the gameobject to active/inactive
		protected virtual void Start()
		{
			// A disabled feature deactivates the object, which also runs OnDisable and removes the
			// change listener.
			if (Client.Records.TimedBonus.Value.Enabled)
			{
				Init();
			}
			else
			{
				gameObject.SetActive(false);
			}
		}

		//Responds to the feature record watcher when the data is changed
		//This will alter the gameobject and its visuals if the player receives timed bonus changes
		//Such as disabling the timed bonus if it isnt supposed to be displayed / played
		private void OnEnable()
		{
			// Changes arriving while the object is inactive are not received; Start or a later
			// enable picks up the current record.
			Client.Records.TimedBonus.OnChanged.AddListener(HandleTimedBonusChanged);
		}

		//Removes the listener for the timed bonus changes
		private void OnDisable()
		{
			Client.Records.TimedBonus.OnChanged.RemoveListener(HandleTimedBonusChanged);
		}

		//Re renders the timer when the game unpauses from the background to get the correct countdown time. 
		//This prevents the timer from being left on the previous time after the user has closed / opened the game back up.
		private void OnApplicationPause(bool pauseStatus)
		{
			if(pauseStatus == false)
			{
				//Application resumed
				timerController.Init((Client.Records.TimedBonus.Value.next_collect - (DateTime.UtcNow - Client.Records.TimedBonus.Value.timeStamp_incoming).TotalSeconds));
			}
		}

		//Inits the timed bonus controllers to start normally.
		public void Init()
		{
			timerController.Init((Client.Records.TimedBonus.Value.next_collect - (DateTime.UtcNow - Client.Records.TimedBonus.Value.timeStamp_incoming).TotalSeconds));
			collectLabelController.Init(Client.Records.TimedBonus.Value.amount);
			// Starts the countdown animation even when the computed time is already zero, leaving
			// the countdown to switch to collect.
			stateMachine.SetTrigger("SwitchToCountdown");
		}

		//Reinitializes the timer if the player has visited the timed bonus area after the feature record watcher notified this controller that the data has changed.
		//The timer may have been overridden with a new start time and need to reinitialize in order to have the correct start countdown time.
		protected void HandleTimedBonusChanged(JPTimedBonusFeature timedBonusData)
		{
			// The animator returns to its init state first, so the countdown trigger restarts it
			// even from ReadyToCollect.
			stateMachine.SetTrigger("SwitchToInit");
			timerController.Init((Client.Records.TimedBonus.Value.next_collect - (DateTime.UtcNow - Client.Records.TimedBonus.Value.timeStamp_incoming).TotalSeconds));
			collectLabelController.Init(Client.Records.TimedBonus.Value.amount);
			stateMachine.SetTrigger("SwitchToCountdown");
		}

		//This is linked to the panel button, and is fired when the player clicks on the panel.
		//except this button will only respond if the timer has countdown and the user is eligible to collect
		public void CollectClicked()
		{
			//Check to see if the state is ReadyToCollect state, if not, block the players clicks
			if (stateMachine.GetCurrentAnimatorStateInfo(0).IsName("ReadyToCollect"))
			{
				Client.Broadcast(new UIButtonAnalyticsEvent(AnalyticsButtonType.TimedBonus, "lobby"));
				
				JPTimedBonusCollectRequest request = new JPTimedBonusCollectRequest(Client.Records.Player.ID);
				(Client.Server as IJPServerService).Send<JPServerResponse>(request, null, OnCollectSuccess, null, OnCollectError); 
			}
		}

		//Notifies the analytics that the timed bonus reward was received by the player.
		//This is fired when the server successfully awards the free gift reward.
		private void OnCollectSuccess(JPServerResponse response)
		{
			// Reports the amount from the timed bonus record as it stands when the response
			// arrives.
			Client.Broadcast(new TimedBonusAnalyticsEvent(Client.Records.TimedBonus.Value.amount));
			Client.Broadcast(new BankrollEvent(true));
		}

		private void OnCollectError(System.Exception error)
		{
			
		}
	}
}
