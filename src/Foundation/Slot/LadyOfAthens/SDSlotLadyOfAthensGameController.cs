/*
 * On Awake, runs the generic slot controller setup, then gives the Lady of Athens slot the
 * LadyOfAthens96Percent math model.
 */
namespace RENNOTIA.Foundation.Slot.LadyOfAthens
{
    [UnityEngine.RequireComponent(typeof(LadyOfAthensSlotGame))]
    public class SDSlotLadyOfAthensGameController : SGSlotGameController<LadyOfAthensSlotGame>
    {
        protected override void Awake()
        {
            base.Awake();
            this.Slot.mathModel = new LadyOfAthens96Percent();
        }
    }
}
