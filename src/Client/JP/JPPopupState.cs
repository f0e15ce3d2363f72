/*
 * The values reported by IJPPopupProvider.PopupState; Idle comes first, so it is 0 and the
 * default.
 */
namespace RENNOTIA.Client.JP { 
	public enum JPPopupState
	{
		Idle,
		Loading,
		Active,
		Cancelled,
	}
}
