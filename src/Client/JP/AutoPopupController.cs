/*
 * Test popup: pressing keypad plus queues a nested popup attached to the nearest RectTransform,
 * and the close handler logs which button was pressed before dismissing.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
	public class AutoPopupController : JPPopup
	{
		protected void Update()
		{
			//Simple test case for open and closing popups
			if (Input.GetKeyDown(KeyCode.KeypadPlus))
			{
				this.Client.PopupManager.AddNestedPopup(new JPNestedPopupRequest("NestedPopup", PopupPriority.Standard, JPPopupType.General, GetComponentInParent<RectTransform>(), true));
			}
		}

		public virtual void CloseButtonClicked(UnityEngine.UI.Button button)
		{
			this.Client.Logger.Log("Pressed the " + button.name + " from the " + gameObject.name);
			Close();
		}
	}
}
