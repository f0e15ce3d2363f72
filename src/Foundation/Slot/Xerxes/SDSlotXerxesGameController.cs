/*
 * On Awake, runs the base setup first, then enables one format flag, disables reel plate meter
 * drawing and assigns the slot's math model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.Xerxes
{
	[RequireComponent(typeof(global::RENNOTIA.Foundation.Slot.Xerxes.Xerxes))]
	public class SDSlotXerxesGameController : SGSlotGameController<global::RENNOTIA.Foundation.Slot.Xerxes.Xerxes>
	{
		protected override void Awake()
		{
			base.Awake();
			OBDERELMoneyBurstSlotGame.CONFIG_usingJpscFormat = true;
		    Xerxes.drawReelplateMeters = false;
			Slot.mathModel = new XerxesMathObderel96Percent();
		}
	}
}
