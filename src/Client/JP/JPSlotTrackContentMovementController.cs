using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// The content of a slot track: its child pages, one shown at a time. A drag moves the content
    /// with the pointer and turns the page when it ends past half the content's width; a swipe (a
    /// drag past the client's drag threshold within swipeTime) turns it at once. The slider picks
    /// the page when it is released.
    /// </summary>
    public class JPSlotTrackContentMovementController : JPMonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
    {
        [SerializeField]
        private Slider slider;

        [SerializeField]
        private float swipeTime = 0.25f;

        private readonly List<JPSlotTrackPanelController> pages = new List<JPSlotTrackPanelController>();

        private Vector2 pressPosition;
        private float pressTime;

        public int CurrentPage { get; private set; }

        /// <summary>
        /// Takes in the active pages again (after pages were added, shown or hidden).
        /// </summary>
        public void TriggerTrackContentDataUpdate()
        {
            pages.Clear();
            foreach (Transform child in transform)
            {
                JPSlotTrackPanelController page = child.GetComponent<JPSlotTrackPanelController>();
                if (page != null && page.gameObject.activeSelf)
                    pages.Add(page);
            }
            ShowPage(CurrentPage);
        }

        /// <summary>
        /// Snaps to the page nearest the slider's position.
        /// </summary>
        public void SliderPointerUp()
        {
            if (slider != null && pages.Count > 1)
                ShowPage((int)(slider.value * (pages.Count - 1) + 0.5f));
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            pressPosition = eventData.position;
            pressTime = Time.time;
        }

        public void OnDrag(PointerEventData eventData)
        {
            transform.localPosition += new Vector3(eventData.delta.x, 0f, 0f);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            float distance = eventData.position.x - pressPosition.x;
            bool swipe = Time.time - pressTime <= swipeTime && Mathf.Abs(distance) > ((JPClient)Client).dragThreshold;
            // Dragging to the left brings in the next page.
            if (swipe || Mathf.Abs(distance) > ((RectTransform)transform).rect.width / 2f)
                ShowPage(distance < 0f ? CurrentPage + 1 : CurrentPage - 1);
            else
                ShowPage(CurrentPage);
        }

        public void ShowPage(int index)
        {
            CurrentPage = Mathf.Clamp(index, 0, Mathf.Max(0, pages.Count - 1));
            transform.localPosition = new Vector3(0f, transform.localPosition.y, transform.localPosition.z);
            for (int i = 0; i < pages.Count; i++)
                SetGameObjectToLayer(pages[i].transform, i == CurrentPage ? LayerMaskID.UI : LayerMaskID.DontRender);
            if (slider != null && pages.Count > 1)
                slider.value = CurrentPage / (float)(pages.Count - 1);
        }
    }
}
