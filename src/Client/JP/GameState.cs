/*
 * Screens and loading phases from NotSet 0 to LobbyLoadingFromSlot 9. Count is 10, and NotSet is
 * the default value.
 */
using UnityEngine;

namespace RENNOTIA.Client.JP
{
    // Client States
    public enum GameState
    {
      NotSet = 0,
      IntroLoading,
      LoginLoading,
      LoginScreen,
      LobbyLoading,
      LobbyScreen,
      SlotLoading,
      Slot,
      PlayerDataRefresh,
      LobbyLoadingFromSlot,
      Count,
    }
}
