/*
 * Counts a span down by each frame's delta time, shows it as hours, minutes and seconds, and moves
 * an Animator from its Countdown state to ReadyToCollect with triggers. Until Init runs the span
 * is zero, so each frame fires SwitchToCollect until the animator reaches ReadyToCollect.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
	public class HHMMSS_Countdown : JPMonoBehaviour
	{
		[SerializeField]
		private Animator stateMachine;

		private TimeSpan countDown;

		[SerializeField]
		private Text timeDisplay;

		public void Init(double _initTimeInSec)
		{
			countDown = TimeSpan.FromSeconds(_initTimeInSec);
			timeDisplay.text = GetString();
		}

		void Update()
		{
			if (countDown.TotalMilliseconds > 0)
			{
				if (!stateMachine.GetCurrentAnimatorStateInfo(0).IsName("Countdown"))
				{
					stateMachine.SetTrigger("SwitchToCountdown");
				}
				countDown -= TimeSpan.FromSeconds(Time.deltaTime);
				// Crossing zero clamps the span to zero and fires SwitchToCollect, unless the
				// animator is already in ReadyToCollect.
				if (countDown.TotalMilliseconds <= 0)
				{
					if (!stateMachine.GetCurrentAnimatorStateInfo(0).IsName("ReadyToCollect"))
					{
						countDown = TimeSpan.Zero;
						stateMachine.SetTrigger("SwitchToCollect");
					}
				}
				timeDisplay.text = GetString();
			}
			else if(countDown.TotalMilliseconds < 0)
			{
				if (!stateMachine.GetCurrentAnimatorStateInfo(0).IsName("ReadyToCollect"))
				{
					countDown = TimeSpan.Zero;
					timeDisplay.text = GetString();
					stateMachine.SetTrigger("SwitchToCollect");
				}
			}
			else if(countDown.TotalMilliseconds == 0)
			{
				if (!stateMachine.GetCurrentAnimatorStateInfo(0).IsName("ReadyToCollect"))
				{
					countDown = TimeSpan.Zero;
					timeDisplay.text = GetString();
					stateMachine.SetTrigger("SwitchToCollect");
				}
			}

		}

		//"0:0:00"
		public string GetString()
		{
			// Days are dropped and hours have no leading zero: 3725 s shows "1:02:05", and 90061 s
			// (one day plus 3661 s) shows "1:01:01".
			var toString = countDown.Hours.ToString("0") + ":" + countDown.Minutes.ToString("00") + ":" + countDown.Seconds.ToString("00");
			return toString;
		}
	}
}
