/*
 * Unity controller for the WinterWolf slot: after base Awake it sets the shared static
 * touch-to-start flag and installs a WinterWolfGameMathObderel96Percent as the math model.
 */
using RENNOTIA.Foundation.Slot.WinterWolf;
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.WinterWolf{
    [RequireComponent(typeof(WinterWolfSlotGame))]
    public class SDSlotWinterWolfGameController : SGSlotGameController<WinterWolfSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            WMSGPlusDeluxeSlotGame.CONFIG_UseTouchToStart = true;
            Slot.mathModel = new WinterWolfGameMathObderel96Percent();
        }
    }
}
