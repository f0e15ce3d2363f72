/*
 * Unity controller for the MastrosSlotGame component; Awake runs base setup, sets a static format
 * flag, then assigns the math model.
 */
using RENNOTIA.Foundation.Slot.Reel;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Mastros {
    [RequireComponent(typeof(MastrosSlotGame))]
    public class SDSlotMastrosGameController : SGSlotGameController<MastrosSlotGame> {

        protected override void Awake() {
            base.Awake();

            MastrosSlotGame.usingJPSCFormat = true;

            this.Slot.mathModel = new MastrosMathObderel96Percent();
        }
    }
}
