/*
 * Adds press-and-hold detection and press tinting to a button. Pointer down and up set a flag that
 * Update reads to accumulate held time. Once that time reaches buttonHeldTriggerTime, onHeld fires
 * once for that press, and releasing re-arms it. TintPressed and TintNormal run coroutines that
 * fade every child Image of the given Button toward that button's pressed or normal colour over
 * its fade duration.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
  public class JPButtonController : JPMonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        private bool buttonDown;
        private bool firedHeldEvent;
        private float curTimeButtonHeld;
        [SerializeField]
        [FormerlySerializedAs("onHeld")]
        private ButtonHeldEvent m_OnHeld = new ButtonHeldEvent();
        public float buttonHeldTriggerTime = 2;
        public ButtonHeldEvent onHeld
        {
            get { return m_OnHeld; }
            set { m_OnHeld = value; }
        }


        // Update is called once per frame
        void Update()
        {
          // Time accumulates only while the button is held and the event has not fired yet; any
          // other frame resets it to zero. With the default of 2, a press must last 2 continuous
          // seconds.
          if (buttonDown && !firedHeldEvent)
          {
            curTimeButtonHeld+= Time.deltaTime;
            if(curTimeButtonHeld >= buttonHeldTriggerTime)
            {
               // Set before Invoke so a single press fires at most once; OnPointerUp clears it.
               firedHeldEvent = true;
               curTimeButtonHeld = 0;
               onHeld.Invoke();
            }
          }
          else
          {
             curTimeButtonHeld = 0;
          }
        }

        IEnumerator ChangeToPressedTint(Button button)
        {
            var images = button.GetComponentsInChildren<Image>();
            // Each frame lerps from the image's current colour with t growing by deltaTime, so the
            // fade moves a growing fraction of the remaining distance. Lerp clamps t at 1.
            for (float t = 0; t <= button.colors.fadeDuration; t += Time.deltaTime)
            {
                foreach (Image img in images)
                {
                    img.color = Color.Lerp(img.color, button.colors.pressedColor, t);
                }
                yield return null;
            }

            // Snaps to the exact pressed colour even when fadeDuration is zero or the last step
            // fell short.
            foreach (Image img in images)
            {
                img.color = button.colors.pressedColor;
            }
        }

        IEnumerator ChangeToNormalTint(Button button)
        {
            var images = button.GetComponentsInChildren<Image>();
            for (float t = 0; t <= button.colors.fadeDuration; t += Time.deltaTime)
            {
                foreach (Image img in images)
                {
                    img.color = Color.Lerp(img.color, button.colors.normalColor, t);
                }
                yield return null;
            }

            foreach (Image img in images)
            {
                img.color = button.colors.normalColor;
            }
        }

        public void TintPressed(Button button)
        {
            StartCoroutine(ChangeToPressedTint(button));
        }

        public void TintNormal(Button button)
        {
            StartCoroutine(ChangeToNormalTint(button));
        }

      public void OnPointerDown(PointerEventData data)
      {
        buttonDown = true;
      }
    
      public void OnPointerUp(PointerEventData data)
      {
        buttonDown = false;
        firedHeldEvent = false;
      }

      /// <summary>
      /// A serializable subclass lets the parameterless UnityEvent be assigned in the inspector.
      /// </summary>
      [System.Serializable]
      public class ButtonHeldEvent : UnityEvent {}
    }
}
