/*
 * Declares a controller that holds a settable reference to its slot game interface.
 */
using RENNOTIA.Foundation.Slot;

namespace RENNOTIA.Foundation {
    public interface ISGSlotGameController {
        ISGSlotGameInterface SlotInterface { get; set; }
    }
}
