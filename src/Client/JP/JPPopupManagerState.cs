/*
 * Two manager states, active and inactive, as held by IJPPopupManagerService.CurrentState.
 */
namespace RENNOTIA.Client.JP {
	public enum JPPopupManagerState
    {
        active,
        inactive,
    }
}
