/*
 * Binds the generic slot controller to RomeAndEgyptSlotGame, which Unity requires on the same
 * GameObject.
 */
namespace RENNOTIA.Foundation.Slot.RomeAndEgypt
{
    using UnityEngine;

    [RequireComponent(typeof(RomeAndEgyptSlotGame))]
    public class SDSlotRomeAndEgyptGameController : SGSlotGameController<RomeAndEgyptSlotGame>
    {
    }
}
