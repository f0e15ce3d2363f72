/*
 * Specializes SGSlotGameController for JungleWildSlotGame without adding any members.
 */
using RENNOTIA.Foundation.Slot;

using UnityEngine;

namespace RENNOTIA.Foundation.Slot.JungleWild
{
    /// <summary>
    /// Unity adds a JungleWildSlotGame to this GameObject if it is missing.
    /// </summary>
    [RequireComponent(typeof(JungleWildSlotGame))]
    public class SDSlotJungleWildGameController : SGSlotGameController<JungleWildSlotGame>
    {
    }
}
