/*
 * Binds the generic slot controller to SaberToothSlotGame, which Unity requires on the same
 * GameObject.
 */
namespace RENNOTIA.Foundation.Slot.Sabertooth
{
    using UnityEngine;

    [RequireComponent(typeof(SaberToothSlotGame))]
    public class SDSlotSabertoothGameController : SGSlotGameController<SaberToothSlotGame>
    {
    }
}
