/*
 * On wake, after base setup, sets two static Crystal Forest format flags and installs
 * CrystalForestMathObderel96Percent as the slot's math model.
 */
using UnityEngine;

namespace RENNOTIA.Foundation.Slot.CrystalForest
{
	[RequireComponent(typeof(CrystalForestSlotGame))]
	public class SDSlotCrystalForestGameController : SGSlotGameController<CrystalForestSlotGame>
	{	
		protected override void Awake()
		{
			base.Awake();
			CrystalForestSlotGame.usingJPSCFormat = true;
			CrystalForestSlotGame.Config_BoxTitleMeters = false;
			Slot.mathModel = new CrystalForestMathObderel96Percent();
		}
	}
}
