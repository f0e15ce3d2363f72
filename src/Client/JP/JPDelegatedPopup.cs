using UnityEngine;

namespace RENNOTIA.Client.JP
{
	// Designed to simplify popups that want to serve a single purpose. Non generic version of popups are still the way to go for popups
	// that have multiple presenters.
	public class JPDelegatedPopup<T> : JPPopup where T : IJPPopupDelegate
	{
		//---------------------------------------------------------------------
		// Properties
		//---------------------------------------------------------------------
		public T PopupDelegate
		{
			// Set by whoever opens the popup. It may still be null during Awake.
			get; set;
		}
	}
}
