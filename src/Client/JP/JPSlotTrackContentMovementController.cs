using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// The content of a slot track: its child pages, one shown at a time. The slider picks the
    /// page when it is released.
    /// </summary>
    public class JPSlotTrackContentMovementController : JPMonoBehaviour
    {
        [SerializeField]
        private Slider slider;

        private readonly List<JPSlotTrackPanelController> pages = new List<JPSlotTrackPanelController>();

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

        public void ShowPage(int index)
        {
            CurrentPage = Mathf.Clamp(index, 0, Mathf.Max(0, pages.Count - 1));
            for (int i = 0; i < pages.Count; i++)
                SetGameObjectToLayer(pages[i].transform, i == CurrentPage ? LayerMaskID.UI : LayerMaskID.DontRender);
            if (slider != null && pages.Count > 1)
                slider.value = CurrentPage / (float)(pages.Count - 1);
        }
    }
}
