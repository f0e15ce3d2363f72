using System.Collections.Generic;
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// Asks for the lobby. With Logout the player is signed out first; AutoLogin keeps the
    /// preferred login method so the next login runs by itself.
    /// </summary>
    public class LobbyRequest
    {
        public LobbyRequest(bool requestLogin, bool logFailEvent)
        {
            Logout = requestLogin;
            AutoLogin = logFailEvent;
        }

        public bool Logout { get; private set; }
        public bool AutoLogin { get; private set; }
    }

    /// <summary>
    /// The lobby moves into (true) or out of (false) Old Downtown.
    /// </summary>
    public class OldDowntownTransitionEvent
    {
        public OldDowntownTransitionEvent(bool enteringOldDowntown)
        {
            bEnteringOldDowntown = enteringOldDowntown;
        }

        public bool bEnteringOldDowntown { get; private set; }
    }

    /// <summary>
    /// A feature (promo) slot's download was started; tiles of the same game follow it.
    /// </summary>
    public class JPFeatureSlotDownloadEvent
    {
        public JPFeatureSlotDownloadEvent(SGSlotGameInfo featureSlotInfo)
        {
            FeatureSlotInfo = featureSlotInfo;
        }

        public SGSlotGameInfo FeatureSlotInfo { get; private set; }
    }

    /// <summary>
    /// The game list service rebuilt its list of games, keyed by game id.
    /// </summary>
    public class JPGameListUpdated
    {
        public JPGameListUpdated(Dictionary<int, JPSlotData> games)
        {
            Games = games;
        }

        public Dictionary<int, JPSlotData> Games { get; private set; }
    }

    /// <summary>A slot game is about to be loaded from the lobby.</summary>
    public class JPSlotLoadRequestEvent { }

    /// <summary>A slot game finished loading.</summary>
    public class SlotLoadedEvent { }

    /// <summary>The lobby is about to be loaded.</summary>
    public class JPLobbyLoadRequestEvent { }

    /// <summary>The lobby finished loading.</summary>
    public class LobbyLoadedEvent { }

    /// <summary>A slot tile started downloading its game.</summary>
    public class SlotDownloadStartedEvent { }

    /// <summary>A slot tile's download ended, completed or failed.</summary>
    public class SlotDownloadCompletedEvent { }

    /// <summary>The store view was closed.</summary>
    public class StoreClosedEvent { }

    /// <summary>The settings or about popup was closed.</summary>
    public class SettingsPopupClosedEvent { }

    /// <summary>The promo ("sneak peek") slot became playable.</summary>
    public class SneakPeekStartedEvent { }

    /// <summary>The player earned the promo slot for good.</summary>
    public class SneakPeekUnlockedEvent { }

    /// <summary>The promo slot's time ran out.</summary>
    public class SneakPeekEndedEvent { }
}
