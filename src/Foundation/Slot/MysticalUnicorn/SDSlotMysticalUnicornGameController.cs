/*
 * On Awake, turns on touch-to-start through a shared static flag and gives the slot a fixed math
 * model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.MysticalUnicorn{
	[RequireComponent (typeof(MysticalUnicornSlotGame))]
	public class SDSlotMysticalUnicornGameController : SGSlotGameController<MysticalUnicornSlotGame> {

		protected override void Awake(){
			base.Awake();
            // The flag is static on another class, so setting it affects every reader of that
            // class's setting.
            OBDEREL5x4GPlusDeluxeSlotGame.CONFIG_UseTouchToStart = true;
            this.Slot.mathModel = new MysticalUnicornMathObderel96Percent();
        }
    }
}
