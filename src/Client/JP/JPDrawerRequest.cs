/*
 * Requests a drawer popup by name at low priority with the drawer popup type.
 */
namespace RENNOTIA.Client.JP
{
	public class JPDrawerRequest : JPDelegatedPopupRequest<IJPDrawerDelegate>
	{
		public JPDrawerRequest(IJPDrawerDelegate popupDelegate, string drawerPopupName)
			: base(drawerPopupName, PopupPriority.Low, JPPopupType.Drawer, popupDelegate, false)
		{
		}
	}
}
