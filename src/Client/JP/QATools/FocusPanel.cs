/*
 * On each pointer press, moves this panel's RectTransform, cached in Awake, to last sibling so it
 * draws above the others.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RENNOTIA.Client.JP.QATools {
	public class FocusPanel : MonoBehaviour, IPointerDownHandler
	{
		private RectTransform panel;

		void Awake()
		{
			panel = gameObject.GetComponent<RectTransform>();
		}

		public void OnPointerDown(PointerEventData data)
		{
			panel.SetAsLastSibling();
		}
	}
}
