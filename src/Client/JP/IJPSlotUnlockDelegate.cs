using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA.Client.JP
{
    /// <summary>
    /// Adds the slot ids and origin flag needed by unlock popups on top of the close hook.
    /// </summary>
    public interface IJPSlotUnlockDelegate : IJPOnClosePopupDelegate, IJPPopupDelegate
    {
        /// <summary>
        /// Read-only list of ints.
        /// </summary>
        List<int> PassedInSlotIDs { get; }

        /// <summary>
        /// Determines if the broadcast was triggered from inside the lobby, 
        /// or some other location like the sneak peek scene.
        /// </summary>
        bool InLobby { get; }
    }
}
