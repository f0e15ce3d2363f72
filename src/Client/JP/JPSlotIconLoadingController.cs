/*
 * Turns this object's RectTransform about the z axis with a coroutine started in Start, and keeps
 * going while bRotating stays true.
 */
namespace RENNOTIA.Client.JP
{
    using System.Collections;
    using UnityEngine;

    public class JPSlotIconLoadingController : MonoBehaviour
    {
        private bool bRotating = true;
        private RectTransform rectTransform;

        public JPSlotIconLoadingController() { }

        private void Start()
        {
            this.rectTransform = base.GetComponent<RectTransform>();
            base.StartCoroutine(this.SpinLoadingIcon());
        }

        /// <summary>
        /// Each pass yields twice but rotates once, using that frame's deltaTime. At 60 fps that is
        /// 1440 × 1/60 = 24 degrees on every second frame, which comes to about 720 degrees per
        /// second.
        /// </summary>
        private System.Collections.IEnumerator SpinLoadingIcon()
        {
            while (this.bRotating)
            {
                yield return null;
                this.rectTransform.Rotate(new Vector3(0f, 0f, (1440f * Time.deltaTime)));
                yield return null;
            }
        }

        private void Update()
        {
        }
    }
}
