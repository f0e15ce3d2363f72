/*
 * Advances a slider from Start by frame time: for 2 seconds at 0.05 per second, then for 30
 * seconds at about 1/60 per second, so a bar starting at 0 ends near 0.1 + 0.5 = 0.6.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
	public class TempProgressBarController : MonoBehaviour
	{
		public Slider progressBar;

		private void Start()
		{
			StartCoroutine(DoProgress());
		}

		private IEnumerator DoProgress()
		{
			float t = 0;
			float delay = 0.05f;
			while(t < 2)
			{
				progressBar.value += Time.deltaTime * delay;
				t += Time.deltaTime;
				if(progressBar.value >= 0.9f)
				{
					StopCoroutine(DoProgress());
				}
				yield return null;
			}

			t = 0;
			delay = 0.0166666668f;
			while(t < 30)
			{
				progressBar.value += Time.deltaTime * delay;
				t += Time.deltaTime;
				if (progressBar.value >= 0.9f)
				{
					StopCoroutine(DoProgress());
				}
				yield return null;
			}
		}
	}
}
