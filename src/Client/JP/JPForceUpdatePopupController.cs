using UnityEngine;

namespace RENNOTIA.Client.JP
{
	///popup that informs the player of bad online result, but allows the player to proceed
	/// allows player to refresh game without closing popups
	public class JPForceUpdatePopupController : JPErrorPopupController
	{
		public JPForceUpdatePopupController()
		{
		}

		/// <summary>
		/// Neither Close nor Recover calls base.Close, so this popup stays up and only the delegate
		/// is notified.
		/// </summary>
		public override void Close()
		{
			base.PopupDelegate.OnClose();
		}

		public override void Recover()
		{
			base.PopupDelegate.Recover();
		}
	}
}
