/*
 * Shows and hides the paychart navigation overlay. It starts hidden and turns on at full opacity
 * when a SlotEventShowPaycharts arrives. On return it broadcasts the close event, hides itself by
 * alpha and restores the slot help and dashboard state. The next and previous handlers only
 * forward to the slot interface's help paging.
 */
namespace RENNOTIA.Client.JP
{
	using RENNOTIA.Foundation;
	using RENNOTIA.Foundation.Slot;
	
	using UnityEngine;
    using UnityEngine.UI;
	using UnityEngine.Events;


    public class JPPaychartNavController : JPMonoBehaviour
	{
        [SerializeField]
        private Button returnButton;
        [SerializeField]
        private Button nextButton;
        [SerializeField]
        private Button previousButton;

		protected override void Awake(){
			base.Awake();

			// Paired with the Remove in OnDestroy, so a destroyed overlay no longer receives the
			// show event.
			Client.Add<SlotEventShowPaycharts>(this.HandleShowPaycharts, uint.MaxValue);
		}

		void Start() {
			this.gameObject.SetActive(false);
			// As the last sibling, Unity UI draws this overlay above its siblings.
			this.gameObject.transform.SetAsLastSibling();
		}

		void OnDestroy() {
			Client.Remove<SlotEventShowPaycharts>(this.HandleShowPaycharts);
		}

        private void HandleShowPaycharts(SlotEventShowPaycharts evt) {
            this.gameObject.SetActive(true);
            this.gameObject.GetComponent<CanvasGroup>().alpha = 1;
        }

        public Button ReturnButton
        {
            get { return returnButton; }
            set { returnButton = value; }
        }
        public Button NextButton
        {
            get { return nextButton; }
            set { nextButton = value; }
        }
        public Button PreviousButton
        {
            get { return previousButton; }
            set { previousButton = value; }
        }

        public void ReturnToSlot() {
            Client.Broadcast(new SlotEventClosePaycharts());

            // Only alpha is cleared, so the object stays active; the next show event sets alpha
            // back to 1.
            this.gameObject.GetComponent<CanvasGroup>().alpha = 0;
            Client.Slots.Interface.HideHelp();
            Client.Slots.Interface.IsDashboardVisible = true;
        }

        public void NextPage() {
            Client.Slots.Interface.NextHelpPage();
        }

        public void PreviousPage() {
            Client.Slots.Interface.PreviousHelpPage();
        }
    }
}
