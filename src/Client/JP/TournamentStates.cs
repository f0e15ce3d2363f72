/*
 * Tournament states as returned by ITournamentState.State, numbered from loading = 0 to disabled =
 * 5.
 */
namespace RENNOTIA.Client.JP
{
    public enum TournamentStates
    {
        loading,
        cooldown,
        inProgress,
        entered,
        scoring,
        disabled
    }
}
