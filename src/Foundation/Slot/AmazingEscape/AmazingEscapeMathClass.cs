/*
 * Abstract hooks a concrete math class must implement to initialize and set probabilities on the
 * given reels, separately for base and free-spin play.
 */
namespace RENNOTIA.Foundation.Slot.AmazingEscape {
  public abstract class AmazingEscapeMathClass : WMSWIAMathClass {
    public abstract void InitReelProbs(SlotReel[] slotReels);
    public abstract void InitFreeSpinReelProbs(SlotReel[] slotReels);  // For FreeSpin game.
    public abstract void SetReelProbs(SlotReel[] slotReels);
    public abstract void SetFreeSpinReelProbs(SlotReel[] slotReels);  // For FreeSpin game.
  }
}
