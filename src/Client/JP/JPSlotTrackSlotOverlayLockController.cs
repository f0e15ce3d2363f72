/*
 * Animates a slot icon's lock overlay through the cycle In, SlidingOut, Out, SlidingIn and back to
 * In. HandleClick starts the cycle only from In, swapping the lock icon for its pressed version.
 * Update then advances the countdown and moves the element matching myUnlockType: the level drawer
 * slider for LevelUnlock, or the alpha of the FB or coming-soon canvas group. CountDownFinished
 * chains each phase into the next.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
    public class JPSlotTrackSlotOverlayLockController : MonoBehaviour
    {
        public GameObject lockIcon;
        public GameObject lockPressedIcon;
        public Text lvlText;

		private bool bCountdownActive = false;
		private float currentCountdown = 0f;
		public Slider lvlUnlockdrawerControl;
        public CanvasGroup fbCanvasGroup;
        public CanvasGroup comingSoonCanvasGroup;
        public SlotIconLockType myUnlockType = SlotIconLockType.NotSet;
		public SlotIconInfoState myState = SlotIconInfoState.NotSet;
		public float slideOutDuration = 0.5f;
		public float slideInDuration = 0.5f;
		public float outDuration = 1.5f;
        private float timeToUnAlpha = 0f;

		void Start()
		{
			myState = SlotIconInfoState.In;
            
            // myUnlockType is read only once here, so a type assigned after Start doesn't change
            // whether the level drawer is shown; the level text starts hidden for every type.
            if (myUnlockType == SlotIconLockType.LevelUnlock)
            {
                lvlUnlockdrawerControl.gameObject.SetActive(true);
                lvlText.gameObject.SetActive(false);
            }
            else
            {
                lvlUnlockdrawerControl.gameObject.SetActive(false);
                lvlText.gameObject.SetActive(false);
            }
		}

		void Update()
		{			
			if (bCountdownActive == true) {
				currentCountdown -= Time.deltaTime;

				if (myState == SlotIconInfoState.SlidingOut) 
				{
                    if (myUnlockType == SlotIconLockType.LevelUnlock)
                    {
                        lvlUnlockdrawerControl.value += Mathf.Lerp(lvlUnlockdrawerControl.minValue, lvlUnlockdrawerControl.maxValue, Time.deltaTime / slideOutDuration);

                        // The level text appears once the drawer is a quarter open and hides again
                        // below that on the way back.
                        if (lvlUnlockdrawerControl.value >= 0.25f)
                        {
                            lvlText.gameObject.SetActive(true);
                        }

                    }
                    else if(myUnlockType == SlotIconLockType.FBUnlock)
                    {
                        // Alpha grows by Time.deltaTime / slideOutDuration each frame, e.g. 0.04
                        // at a 0.02 second frame with the default 0.5 seconds, so the panel
                        // reaches full opacity in about the slide duration.
                        fbCanvasGroup.alpha += Mathf.Lerp(0f, 1f, Time.deltaTime / slideOutDuration);                                           
                    }
                    else if (myUnlockType == SlotIconLockType.ComingSoon)
                    {
                        comingSoonCanvasGroup.alpha += Mathf.Lerp(0f, 1f, Time.deltaTime / slideOutDuration);
                    }
				} 
                else if (myState == SlotIconInfoState.SlidingIn) 
				{
                    if (myUnlockType == SlotIconLockType.LevelUnlock)
                    {
                        lvlUnlockdrawerControl.value -= Mathf.Lerp(lvlUnlockdrawerControl.minValue, lvlUnlockdrawerControl.maxValue, Time.deltaTime / slideInDuration);

                        if (lvlUnlockdrawerControl.value <= 0.25f)
                        {
                            lvlText.gameObject.SetActive(false);
                        }
                    }
                    else if(myUnlockType == SlotIconLockType.FBUnlock)
                    {
                        fbCanvasGroup.alpha -= Mathf.Lerp(0f, 1f, Time.deltaTime / slideInDuration);                        
                    }
                    else if (myUnlockType == SlotIconLockType.ComingSoon)
                    {
                        comingSoonCanvasGroup.alpha -= Mathf.Lerp(0f, 1f, Time.deltaTime / slideInDuration);
                    }
				}

				if (currentCountdown <= 0f) {
					bCountdownActive = false;
					CountDownFinished ();
				}
			}
		}

        public void HandleClick (bool isFremont){

			// Clicks in any other state are ignored, so a running cycle can't be restarted.
			if (myState == SlotIconInfoState.In) {
				lockIcon.SetActive (false);
				lockPressedIcon.SetActive (true);

				SlideInfoOut ();
			}
		}

		/// <summary>
		/// With the default durations, a full cycle takes 0.5 + 1.5 + 0.5 = 2.5 seconds from click
		/// until the lock icon returns.
		/// </summary>
		void CountDownFinished()
		{
            if (myState == SlotIconInfoState.SlidingOut) {
				myState = SlotIconInfoState.Out;

                currentCountdown = outDuration;
                bCountdownActive = true;
			} else if (myState == SlotIconInfoState.Out) {
				myState = SlotIconInfoState.SlidingIn;
				currentCountdown = slideInDuration;
				bCountdownActive = true;
			} else if (myState == SlotIconInfoState.SlidingIn) {
				// Back at rest: restores the unpressed lock icon and stops the countdown.
				myState = SlotIconInfoState.In;
				currentCountdown = 0f;
                lockIcon.SetActive(true);
                lockPressedIcon.SetActive(false);
				bCountdownActive = false;
			}
		}

		public void SlideInfoOut()
		{
			myState = SlotIconInfoState.SlidingOut;
			currentCountdown = slideOutDuration;
			bCountdownActive = true;
		}
    }
}
