/*
 * Animates the download drawer on a slot icon. HandleClick calls SlideInfoOut, and Update then
 * raises the drawer slider each frame while a countdown runs. When that countdown ends the state
 * becomes Out and a further outDuration countdown runs; nothing advances past Out, so the drawer
 * stays out. SlideInfoIn lowers the slider the same way.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
    public class JPSlotTrackSlotOverlayDownloadController : JPMonoBehaviour
    {
        public Slider drawerControl;
        public GameObject downloadIcon;
        public Slider progress;

        private bool bCountdownActive = false;
        private float currentCountdown = 0f;
        
        public SlotIconInfoState myState = SlotIconInfoState.NotSet;



        public float slideOutDuration = 0.5f;
        public float slideInDuration = 0.5f;
        public float outDuration = 1.5f;
                
        void Start()
        {
            myState = SlotIconInfoState.In;
        }

        void Update()
        {
            if (bCountdownActive == true)
            {
                currentCountdown -= Time.deltaTime;

                if (myState == SlotIconInfoState.SlidingOut)
                {
                    // Used as a per-frame step: with the slider from 0 to 1, a 0.5 second slide
                    // and a 0.02 second frame, Lerp gives 0.04, so about 25 frames move the drawer
                    // fully out.
                    drawerControl.value += Mathf.Lerp(drawerControl.minValue, drawerControl.maxValue, Time.deltaTime / slideOutDuration);
                }
                else if (myState == SlotIconInfoState.SlidingIn)
                {
                    drawerControl.value -= Mathf.Lerp(drawerControl.minValue, drawerControl.maxValue, Time.deltaTime / slideInDuration);
                }

                if (currentCountdown <= 0f)
                {
                    bCountdownActive = false;
                    CountDownFinished();
                }
            }
        }

        void CountDownFinished()
        {           
            // Only the end of a slide-out leads on to another phase; any other state just stops
            // counting.
            if (myState == SlotIconInfoState.SlidingOut)
            {
                myState = SlotIconInfoState.Out;
                currentCountdown = outDuration;
                bCountdownActive = true;
            }
        }

        public void SlideInfoOut()
        {
            myState = SlotIconInfoState.SlidingOut;
            currentCountdown = slideOutDuration;
            bCountdownActive = true;
        }

        public void SlideInfoIn()
        {
            myState = SlotIconInfoState.SlidingIn;
            currentCountdown = slideInDuration;
            bCountdownActive = true;
        }

        public void HandleClick()
        {
            SlideInfoOut();
        }
    }
}
